/*
 * Lets the user name and type ten configurable fields attached to tasks, kept in the planning's
 * system registry under the general chapter and its task configurable-zones subchapter.
 * Controle_Charger must run before Controle_Sauvegarder. It hands the bag and planning to each of
 * the ten ctlZoneParametrable controls, attaches them to tasks, fills their name and type from the
 * registry, and stores the planning in _oplanning, which f_RAZ_ZP later reads. On save, each zone
 * is compared with its stored name. A zone the user emptied has its value cleared on every task;
 * any other zone goes to f_Transformer_ZP with its old stored type, which may clear task values or
 * fill reference data. Each zone's new name and type are then written back.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigZPTaches : ctlConfigBase
    {
        /// <summary>
        /// Planning given to Controle_Charger. f_RAZ_ZP takes its tasks from this field, not from
        /// an argument, so it is null until Controle_Charger has run, and any zone clearing before
        /// that would dereference null.
        /// </summary>
        private ClaAppPlanning _oplanning;

        /// <summary>
        /// Controle des zones parametrables des taches
        /// </summary>
        public ctlConfigZPTaches()
	{
		// Builds the header line and the ten zone controls, which the designer numbers 1 to 10
		// with Planning left null. They receive their bag and planning only in Controle_Charger.
		this.InitializeComponent();
	}

        /// <summary>
        /// Controle des zones parametrables des taches
        /// </summary>
        public ctlConfigZPTaches(claBag p_oBag) : base(p_oBag)
	{
	// Same layout as the parameterless constructor; the bag is first handed to the base
	// constructor.
	this.InitializeComponent();
	}

        public override void Controle_Initialiser()
        {
            // Base initialisation runs first, then the localisation code and the title are set.
            // Both use the same resource key, _#2855, and the French text is passed alongside the
            // key.
            base.Controle_Initialiser();
            _strCode_Localisation = "_#2855";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2855", "Configuration des tâches");
        }

        protected override void Controle_Localiser()
        {
            // Base localisation runs first; the header line's designer text is then replaced by
            // the text for resource _#1291.
            base.Controle_Localiser();

            ln_ZoneConfigurables.Text = Bag.Local.GetText(Asy.Id_Res, "_#1291", "Zones configurables du détail de tâche");

            // Every zone label uses resource _#1194, with the zone's own Numero_Zone passed as the
            // parameter for %1 in the default text. For example, ZP_3 is numbered 3 in the
            // designer, so it gets the label for zone 3. Changing a Numero_Zone in the designer
            // changes both its label and the task parameter it clears.
            ZP_1.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_1.Numero_Zone.ToString());
            ZP_2.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_2.Numero_Zone.ToString());
            ZP_3.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_3.Numero_Zone.ToString());
            ZP_4.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_4.Numero_Zone.ToString());
            ZP_5.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_5.Numero_Zone.ToString());
            ZP_6.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_6.Numero_Zone.ToString());
            ZP_7.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_7.Numero_Zone.ToString());
            ZP_8.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_8.Numero_Zone.ToString());
            ZP_9.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_9.Numero_Zone.ToString());
            ZP_10.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", ZP_10.Numero_Zone.ToString());
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            // The base result is ignored. This method returns true at the end whatever the
            // registry holds, and fails only by throwing.
            base.Controle_Charger(p_oPlanning);
            // Stored before the zones are set up, because f_RAZ_ZP, reached later from
            // Controle_Sauvegarder and f_Transformer_ZP, reads tasks from this field.
            _oplanning = p_oPlanning;

            //Initialiser objet zone parametrable 
            ZP_1.Controle_Initialiser(Bag, _oplanning);
            // The designer left every zone's Planning null. All ten zones are passed the same bag
            // and planning here, before their name and type are loaded below.
            ZP_2.Controle_Initialiser(Bag, _oplanning);
            ZP_3.Controle_Initialiser(Bag, _oplanning);
            ZP_4.Controle_Initialiser(Bag, _oplanning);
            ZP_5.Controle_Initialiser(Bag, _oplanning);
            ZP_6.Controle_Initialiser(Bag, _oplanning);
            ZP_7.Controle_Initialiser(Bag, _oplanning);
            ZP_8.Controle_Initialiser(Bag, _oplanning);
            ZP_9.Controle_Initialiser(Bag, _oplanning);
            ZP_10.Controle_Initialiser(Bag, _oplanning);

            //Attribuer element attache que a taches
            ZP_1.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            // Replaces the designer's default Element_Attache, so all ten zones are attached to
            // the task element before their registry values are loaded.
            ZP_2.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_3.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_4.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_5.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_6.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_7.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_8.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_9.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;
            ZP_10.Element_Attache = eTypeElementSource.L_ELEMENT_SOURCE_TACHE;

            // Pass i touches only ZP_i and the two registry keys for zone i: its name and its
            // type. i stays within 1 to 10, so the default branch is never taken.
            for (int i = 1; i <= 10; i++)
            {
                // Declared inside the loop, so each zone starts from an empty name and type 0 and
                // no value carries over from the previous zone.
                string nomZone = string.Empty;
                long typeDeZoneAncien = 0;
            
                switch (i)
                {
                    case 1:
                        // The stored value is cast directly to string. A null value gives a null
                        // name, and a stored value of another type would throw
                        // InvalidCastException.
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1);
                        // Convert.ToInt64 turns a null registry value into 0, so a zone with no
                        // stored type loads as type 0.
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE));
                        // Text, TypeDeZone and Valeur_Initiale all come from the registry, so
                        // right after loading the zone's text equals its initial value.
                        ZP_1.Text = nomZone;
                        // The cast does no range check: a stored number that matches no
                        // eNumTypeZone member is still held as that raw number.
                        ZP_1.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        // Valeur_Initiale now holds the loaded name, replacing the empty string
                        // set by the designer.
                        ZP_1.Valeur_Initiale = nomZone;
                        break;
                    case 2:
                        // Cases 2 to 10 repeat case 1, each with the registry keys for its own
                        // zone number. The key names, not the loop index, decide which registry
                        // entry a control receives.
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2_TYPEDEZONE));
                        ZP_2.Text = nomZone;
                        ZP_2.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_2.Valeur_Initiale = nomZone;
                        break;
                    case 3:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3_TYPEDEZONE));
                        ZP_3.Text = nomZone;
                        ZP_3.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_3.Valeur_Initiale = nomZone;
                        break;
                    case 4:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4_TYPEDEZONE));
                        ZP_4.Text = nomZone;
                        ZP_4.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_4.Valeur_Initiale = nomZone;
                        break;
                    case 5:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5_TYPEDEZONE));
                        ZP_5.Text = nomZone;
                        ZP_5.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_5.Valeur_Initiale = nomZone;
                        break;
                    case 6:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6_TYPEDEZONE));
                        ZP_6.Text = nomZone;
                        ZP_6.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_6.Valeur_Initiale = nomZone;
                        break;
                    case 7:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7_TYPEDEZONE));
                        ZP_7.Text = nomZone;
                        ZP_7.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_7.Valeur_Initiale = nomZone;
                        break;
                    case 8:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8_TYPEDEZONE));
                        ZP_8.Text = nomZone;
                        ZP_8.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_8.Valeur_Initiale = nomZone;
                        break;
                    case 9:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9_TYPEDEZONE));
                        ZP_9.Text = nomZone;
                        ZP_9.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_9.Valeur_Initiale = nomZone;
                        break;
                    case 10:
                        nomZone = (string)p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10);
                        typeDeZoneAncien = System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE));
                        ZP_10.Text = nomZone;
                        ZP_10.TypeDeZone = (eNumTypeZone)typeDeZoneAncien;
                        ZP_10.Valeur_Initiale = nomZone;
                        break;
                    default:
                        break;
                }
            }
            // True even if every zone was empty in the registry.
            return true;
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            // The base result is ignored here too. The method returns true after the loop, so
            // failures show up only as exceptions.
            base.Controle_Sauvegarder(p_oPlanning);

            // Zones are saved in order 1 to 10. Each pass reads its zone's old registry values
            // before overwriting them. That is why the comparison and the transformation must come
            // before the two Set_Valeur_Registre calls of the same case.
            for (int i = 1; i <= 10; i++)
            {
                switch (i)
                {
                    case 1:
                        // Removal case: the control's text is null, empty or whitespace while the
                        // registry still holds a non-blank name. Example: the stored name is
                        // "Client" and the user erased it, so parameter 1 is emptied on every task
                        // and the control is reset. If both are blank, the else branch runs
                        // instead.
                        if (string.IsNullOrWhiteSpace(ZP_1.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1)))
                        {
                            // Empties parameter 1 on the tasks of the planning held in _oplanning
                            // rather than p_oPlanning, and saves each task that validates.
                            this.f_RAZ_ZP(ZP_1.Numero_Zone);
                            // Runs after the tasks have been cleared. Whatever Text and TypeDeZone
                            // Clear leaves are what the two calls below write to the registry.
                            ZP_1.Clear();
                        }
                        else
                        {
                            // The type read here is still the old one, because this case updates
                            // the registry only after this call. f_Transformer_ZP passes that old
                            // type to the control to decide what the change requires.
                            f_Transformer_ZP(p_oPlanning, ZP_1, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE)));
                        }
                        // Runs in both branches: first the name as it now stands in the control,
                        // then its type.
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1, ZP_1.Text);
                        // The enum is stored as its numeric value, the same number
                        // Controle_Charger reads back through Convert.ToInt64.
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE, (long)ZP_1.TypeDeZone);
                        break;
                    case 2:
                        // Cases 2 to 10 follow the same steps as case 1 with their own control,
                        // zone number and registry keys, so a zone's old values are still read
                        // before that zone is written.
                        if (string.IsNullOrWhiteSpace(ZP_2.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2)))
                        {
                            this.f_RAZ_ZP(ZP_2.Numero_Zone);
                            ZP_2.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_2, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2, ZP_2.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_2_TYPEDEZONE, (long)ZP_2.TypeDeZone);
                        break;
                    case 3:
                        if (string.IsNullOrWhiteSpace(ZP_3.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3)))
                        {
                            this.f_RAZ_ZP(ZP_3.Numero_Zone);
                            ZP_3.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_3, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3, ZP_3.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_3_TYPEDEZONE, (long)ZP_3.TypeDeZone);
                        break;
                    case 4:
                        if (string.IsNullOrWhiteSpace(ZP_4.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4)))
                        {
                            this.f_RAZ_ZP(ZP_4.Numero_Zone);
                            ZP_4.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_4, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4, ZP_4.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_4_TYPEDEZONE, (long)ZP_4.TypeDeZone);
                        break;
                    case 5:
                        if (string.IsNullOrWhiteSpace(ZP_5.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5)))
                        {
                            this.f_RAZ_ZP(ZP_5.Numero_Zone);
                            ZP_5.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_5, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5, ZP_5.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_5_TYPEDEZONE, (long)ZP_5.TypeDeZone);
                        break;
                    case 6:
                        if (string.IsNullOrWhiteSpace(ZP_6.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6)))
                        {
                            this.f_RAZ_ZP(ZP_6.Numero_Zone);
                            ZP_6.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_6, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6, ZP_6.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_6_TYPEDEZONE, (long)ZP_6.TypeDeZone);
                        break;
                    case 7:
                        if (string.IsNullOrWhiteSpace(ZP_7.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7)))
                        {
                            this.f_RAZ_ZP(ZP_7.Numero_Zone);
                            ZP_7.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_7, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7, ZP_7.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_7_TYPEDEZONE, (long)ZP_7.TypeDeZone);
                        break;
                    case 8:
                        if (string.IsNullOrWhiteSpace(ZP_8.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8)))
                        {
                            this.f_RAZ_ZP(ZP_8.Numero_Zone);
                            ZP_8.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_8, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8, ZP_8.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_8_TYPEDEZONE, (long)ZP_8.TypeDeZone);
                        break;
                    case 9:
                        if (string.IsNullOrWhiteSpace(ZP_9.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9)))
                        {
                            this.f_RAZ_ZP(ZP_9.Numero_Zone);
                            ZP_9.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_9, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9, ZP_9.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_9_TYPEDEZONE, (long)ZP_9.TypeDeZone);
                        break;
                    case 10:
                        if (string.IsNullOrWhiteSpace(ZP_10.Text) && !string.IsNullOrWhiteSpace((string)p_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                            eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10)))
                        {
                            this.f_RAZ_ZP(ZP_10.Numero_Zone);
                            ZP_10.Clear();
                        }
                        else
                        {
                            f_Transformer_ZP(p_oPlanning, ZP_10, System.Convert.ToInt64(p_oPlanning.SysRegistre.Get_Valeur_Registre(
                                eChapitreSysRegistre.General,
                                eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE)));
                        }
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10, ZP_10.Text);
                        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
                                                    eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES,
                                                    eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE, (long)ZP_10.TypeDeZone);
                        break;
                    default:
                        break;
                }
            }
            // Returned once all ten zones have been written.
            return true;
        }

        /// <summary>
        /// Carries out on the tasks whatever a zone's type change requires. The control chooses the
        /// action from the old type p_TypeZoneAncien, and this method applies it. Tasks are cleared
        /// through _oplanning, while reference data is filled from the rows of p_oPlanning.
        /// </summary>
        private void f_Transformer_ZP(ClaAppPlanning p_oPlanning, ctlZoneParametrable p_ZP, long p_TypeZoneAncien)
        {
            // The switch has no default branch, so an action not listed below has no effect.
            switch (p_ZP.TransformationZoneParametrable(p_TypeZoneAncien))
            {
                // Leaves task values and reference data untouched.
                case ctlZoneParametrable.eActionTransformation.L_NE_PAS_HARMONISER:
                    break;
                case  ctlZoneParametrable.eActionTransformation.L_RAZ_COMPLETE:
                    //'Raz complet, sans demande de confirmation
                    this.f_RAZ_ZP(p_ZP.Numero_Zone);
                    break;
                // Handled by the same f_RAZ_ZP call as L_RAZ_COMPLETE: the zone's value is emptied
                // on every task of _oplanning, and each task that validates is saved.
                case  ctlZoneParametrable.eActionTransformation.L_RAZ_LIMITE:
                    //'Raz limite aux mots n'existant pas dans la base de reference, sans demande de confirmation
                    this.f_RAZ_ZP(p_ZP.Numero_Zone);
                    break;
                case  ctlZoneParametrable.eActionTransformation.L_REMPLIR_REFERENCE:
                    //'Remplissage de la table de reference
                    dsTache1.TACHERow[] p_arow = (dsTache1.TACHERow[])p_oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows);

                    // Maps the zone's type as it is now to a data number. The rows above come from
                    // Select with an empty filter, an empty sort and CurrentRows, which returns
                    // every task row not deleted, in its current version.
                    int p_numDonnee = claDataZoneParametrable.GetNumDonnee((int)p_ZP.TypeDeZone);
                    // One helper object, built from the bag and this planning, serves every row of
                    // the loop.
                    claAppGestionDonneeReference oaction = new claAppGestionDonneeReference(Bag, p_oPlanning);
                    foreach (dsTache1.TACHERow orow in p_arow)
                    {
                        // For each task row, reads the parameter whose index is this zone's
                        // Numero_Zone and passes it as text to Ajouter_Si_n_existe_Pas under the
                        // data number found above. With no task rows, nothing is added.
                        oaction.Ajouter_Si_n_existe_Pas(p_numDonnee, orow.get_DONNEE_PARAM(p_ZP.Numero_Zone).ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// RAZ concernant la tache
        /// </summary>
        /// <param name="p_numZone"></param>
        private void f_RAZ_ZP(int p_numZone)
        {
            // Walks every task of the planning stored by Controle_Charger; with no tasks it does
            // nothing.
            foreach (claAppGestionTache oTache in _oplanning.Collection_Taches.Values)
            {
                // The parameter is emptied on the task object before validation, so Valider sees
                // the cleared value.
                oTache.set_Parametre(p_numZone, string.Empty);

                //Valider et enregistrer les donnees
                int numErreur = -1;
                // numErreur starts at -1 and is passed by reference to Valider. A task is saved
                // with EnregistrerFull only when Valider returns true; otherwise the loop moves on
                // to the next task without saving it, and its emptied parameter stays only in
                // memory.
                if (oTache.Valider(ref numErreur)) oTache.EnregistrerFull();
            }
            
        }
    }
}
