/*
 * Windows Forms user control that edits the configuration of one numbered entity: its activation,
 * name, code and designation, ten configurable zones with their types, links to lower-numbered
 * entities, and an automatic-colour flag. It holds one claAppGestionConfigEntite obtained from
 * claAppGestionConfigEntite.Factory, whose Enregistrement row is the shared state between screen
 * and storage. Controle_Charger creates that object and pushes its row into the controls through
 * Controle_Actualiser; Controle_Valider and Controle_Sauvegarder copy the controls back into the
 * row, then validate, save or delete it; Controle_Annuler cancels and unloads it. The flag
 * _blnCheckModification is a re-entrancy guard that makes the checkbox handlers and
 * Controle_Valider do nothing while values are being set from code. The events Active, ChangeNom,
 * Decalage, Check, Message and Message_Court let the host react to activation, renaming, shifting,
 * link changes and messages from the management object.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using System.Linq;
using WinControl = System.Windows.Forms.Control;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigEntite
    {
        /// <summary>
        /// Keeps the slot number as a short and starts with an empty current name, so the first
        /// call to f_Controle_Nom_Modifier with any non-blank name reports a change.
        /// </summary>
        public ctlConfigEntite(ref claBag p_oBag, int p_intNumero) : base(p_oBag)
        {
            InitializeComponent();
            _intNumero = (short)p_intNumero;
            _strNomCourant = string.Empty;
        }


        /// <summary>
        /// Exposes the re-entrancy guard. While it is true, Controle_Valider returns true at once
        /// and chk_Actif_CheckedChanged and chk_Liaison_CheckedChanged return without acting.
        /// </summary>
        public bool BlocModification
        {
            get
            {
                return _blnCheckModification;
            }

            set
            {
                _blnCheckModification = value;
            }
        }

        /// <summary>
        /// A new number is written into NUM_ENTITE of the loaded row. Labels that embed the number
        /// are then rebuilt, and link-box visibility and shift buttons are recomputed.
        /// Numero_Origine is left as it was, so an entity loaded as 3 and shifted right reads
        /// Numero 4 and Numero_Origine 3.
        /// </summary>
        public short Numero
        {
            get
            {
                return _intNumero;
            }

            set
            {
                _intNumero = value;
                if (_oclaGestionEntite != null && _oclaGestionEntite.EstCharger)
                {
                    _oclaGestionEntite.Enregistrement.NUM_ENTITE = _intNumero;
                }

                Controle_Localiser();
                f_Active_Controle();
            }
        }

        /// <summary>
        /// Reads the checkbox, not the row, so it reflects unsaved screen edits.
        /// </summary>
        public bool EstActive
        {
            get
            {
                return chk_Actif.Checked;
            }
        }

        public bool DecalerDroite
        {
            get
            {
                return btn_DecalerDroite.Enabled;
            }

            set
            {
                // ReadOnly always forces the button off. The next f_Active_Controle call
                // recomputes both shift buttons from the number and the activation, and that
                // result replaces this value.
                btn_DecalerDroite.Enabled = value && !ReadOnly;
            }
        }

        public bool DecalerGauche
        {
            get
            {
                return btn_DecalerGauche.Enabled;
            }

            set
            {
                btn_DecalerGauche.Enabled = value && !ReadOnly;
            }
        }

        /// <summary>
        /// A blank or whitespace-only name yields the localised "not configured" text with the
        /// entity number filled in. Otherwise the raw box text is returned without trimming.
        /// </summary>
        public string Nom
        {
            get
            {
                if (txt_Nom.BoxText.Trim().Length == 0)
                {
                    return Bag.Local.GetText(Asy.Id_Res, "_#1191", "Entite %1 non configurée", new[] { _intNumero.ToString() });
                }

                return txt_Nom.BoxText;
            }
        }

        /// <summary>
        /// Number captured at the end of Controle_Charger. The Numero setter does not change it, so
        /// comparing the two shows whether the entity has moved since loading.
        /// </summary>
        public int Numero_Origine
        {
            get
            {
                return _intNumEntiteOrigine;
            }
        }

        public bool EstChargee
        {
            get
            {
                return _oclaGestionEntite != null && _oclaGestionEntite.EstCharger;
            }
        }

        /// <summary>
        /// Null until Controle_Charger, Controle_Valider or Controle_Sauvegarder has obtained an
        /// instance from Factory.
        /// </summary>
        public claAppGestionConfigEntite ClasseGestion
        {
            get
            {
                return _oclaGestionEntite;
            }
        }

        /// <summary>
        /// Sets the localisation key and builds the title from the current number. The title is
        /// computed only here, so a later Numero change rebuilds the labels through
        /// Controle_Localiser but leaves _strTitre with the old number.
        /// </summary>
        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#1533";
            // Configuration entité PH
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2911", "Configuration de l\'entité %1", new[] { _intNumero.ToString() });
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            // This label embeds the entity number, which is why the Numero setter calls this
            // method again.
            chk_Actif.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1192", "Activer l\'entité %1 et la nommer", new[] { _intNumero.ToString() });
            lbl_Decaler.Text = Bag.Local.GetText(Asy.Id_Res, "_#1193", "Décaler l\'entité entière vers l\'entité suivante");
            lin_Liaison.Text = Bag.Local.GetText(Asy.Id_Res, "_#1568", "Liaisons");
            chk_Couleur_Auto.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2912", "Attribuer automatiquement une couleur à chaque création de cette entité");
            // Identifiant unique
            txt_Identifiant.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2913", "Identifiant unique");
            // Désignation
            txt_Designation.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#0273", "Désignation");
            // Propriété de l'entité
            lin_Entite.Text = Bag.Local.GetText(Asy.Id_Res, "_#2914", "Propriété de l\'entité");
            // Zones
            Zp_1.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_1.Numero_Zone.ToString() });
            // Each zone label uses that zone's own Numero_Zone, set from 1 to 10 in
            // InitializeComponent. Zp_2 therefore gets the text with 2 substituted for %1.
            Zp_2.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_2.Numero_Zone.ToString() });
            Zp_3.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_3.Numero_Zone.ToString() });
            Zp_4.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_4.Numero_Zone.ToString() });
            Zp_5.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_5.Numero_Zone.ToString() });
            Zp_6.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_6.Numero_Zone.ToString() });
            Zp_7.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_7.Numero_Zone.ToString() });
            Zp_8.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_8.Numero_Zone.ToString() });
            Zp_9.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_9.Numero_Zone.ToString() });
            Zp_10.LabelNomZone = Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { Zp_10.Numero_Zone.ToString() });
        }

        // Controle
        // Controle la validité des données
        public override bool Controle_Valider(AppLayer.ClaAppPlanning p_oPlanning)
        {
            // blnAjouter records whether this call itself added the row, so that a failed
            // validation unloads only what it added.
            bool blnAjouter = false;
            bool blnRetour = true;
            // Guard set during programmatic refreshes: validation is skipped and reported as
            // successful.
            if (_blnCheckModification)
            {
                return true;
            }

            // Ajouter l'entité si -elle est active
            if (chk_Actif.Checked)
            {
                // Créer une nouvelle entité
                if (_oclaGestionEntite == null)
                {
                    // Créer la classe de configuration de l'entité
                    if (!claAppGestionConfigEntite.Factory(p_oPlanning, _intNumero, ref _oclaGestionEntite))
                    {
                        // Without a management object nothing can be validated, so a Factory
                        // failure fails validation.
                        return false;
                    }

                    // Handlers are attached so that messages raised by the new object reach the
                    // host through Message and Message_Court.
                    f_AddHandlers();
                }

                if (!_oclaGestionEntite.EstCharger)
                {
                    // An unloaded object gets a fresh row for this number; failing to add one
                    // fails validation.
                    if (!_oclaGestionEntite.Ajouter(_intNumero))
                    {
                        return false;
                    }

                    blnAjouter = true;
                }

                _oclaGestionEntite.Active = true;
                // Screen values go into the in-memory row only; nothing is saved here.
                _oclaGestionEntite.Enregistrement.LABEL_COD_ENTITE = txt_Identifiant.BoxText;
                _oclaGestionEntite.Enregistrement.LABEL_ENTITE = txt_Nom.BoxText;
                _oclaGestionEntite.Enregistrement.LABEL_LIB_ENTITE = txt_Designation.BoxText;
                // Controler qu'une zone a été supprimée ou rajoutée
                // Force l'entité à se redimensionner
                // #1185 Controle la validité des données des colonnes de l'entité
                for (int i = 1, loopTo = _MAXENTITE; i <= loopTo; i++)
                {
                    // The loop compares each of the ten zones with the stored label.
                    // Reset_Colonne_Registre runs when the stored label is empty but the screen
                    // has text (zone added), or the reverse (zone removed). It can run several
                    // times in one call; for example, if zones 2 and 5 both changed, it runs
                    // twice. _MAXENTITE (10) doubles as the zone count.
                    if (_oclaGestionEntite.get_Libelle_Parametre(i).Trim().Length == 0 && ((ctlZoneParametrable)Controls["Zp_" + i]).Text.Trim().Length > 0)
                    {
                        _oclaGestionEntite.Reset_Colonne_Registre();
                    }
                    else if (_oclaGestionEntite.get_Libelle_Parametre(i).Trim().Length > 0 && ((ctlZoneParametrable)Controls["Zp_" + i]).Text.Trim().Length == 0)
                    {
                        _oclaGestionEntite.Reset_Colonne_Registre();
                    }
                }

                for (int i = 1, loopTo1 = _MAXENTITE; i <= loopTo1; i++)
                {
                    // Controls looks up by key without regard to case, so "ZP_" finds the controls
                    // named "Zp_". Labels and types are written through indexed setters, and the
                    // zone type is cast to long.
                    _oclaGestionEntite.Enregistrement.set_LABEL_PARAM(i, ((ctlZoneParametrable)Controls["ZP_" + i]).Text);
                    _oclaGestionEntite.Enregistrement.set_TYPE_PARAM(i, (long)((ctlZoneParametrable)Controls["ZP_" + i]).TypeDeZone);
                }

                int num = -1;
                // On failure a row that was already loaded keeps the edits just copied into it;
                // only a row added by this call is unloaded.
                if (!_oclaGestionEntite.Valider(ref num))
                {
                    blnRetour = false;
                    if (blnAjouter)
                    {
                        _oclaGestionEntite.Decharger();
                    }
                }
            }
            else
            {
                if (_oclaGestionEntite != null && _oclaGestionEntite.EstCharger)
                {
                    // An unchecked entity is only marked inactive and flagged ASupprimer. The
                    // deletion itself happens in Controle_Sauvegarder, which tests ASupprimer.
                    _oclaGestionEntite.Active = false;
                    _oclaGestionEntite.ASupprimer = true;
                }

                blnRetour = true;
            }

            return blnRetour;
        }

        // Controle_Sauvegarder
        // Sauvage les modifications
        public override bool Controle_Sauvegarder(AppLayer.ClaAppPlanning p_oPlanning)
        {
            // Three cases follow: no management object yet, an entity that is unnamed or inactive,
            // and an active named entity whose row is not loaded. Each of the first two can return
            // early; the rest fall through to the common copy-and-save block.
            base.Controle_Sauvegarder(p_oPlanning);
            dsConfigEntite0.CONFIG_ENTITERow row;
            if (_oclaGestionEntite == null)
            {
                // The non-short-circuit & and | in these conditions only combine booleans, so they
                // give the same result as && and ||. Here, unless the entity is both named and
                // active, a fresh object is created only to delete and unload this number's stored
                // entity.
                if (!(txt_Nom.BoxText.Trim().Length > 0 & chk_Actif.Checked))
                {
                    // Entité non active en PH
                    if (claAppGestionConfigEntite.Factory(p_oPlanning, _intNumero, ref _oclaGestionEntite))
                    {
                        f_AddHandlers();
                        // Supprimer l'entité en PH
                        _oclaGestionEntite.Supprimer();
                        _oclaGestionEntite.Decharger();
                    }

                    // Returns true whether or not Factory succeeded, since there is nothing to
                    // keep.
                    return true;
                }
            }
            else if (txt_Nom.BoxText.Trim().Length == 0 | !chk_Actif.Checked)
            {
                // Dans tous les cas (non actif) ou (Nom null et non actif), l'entité doit être supprimée, donc :
                if (_oclaGestionEntite.EstCharger)
                {
                    // A loaded row whose stored name is blank is deleted when Controle_Valider
                    // flagged it ASupprimer; otherwise its pending changes are cancelled.
                    if (string.IsNullOrWhiteSpace(_oclaGestionEntite.Enregistrement.LABEL_ENTITE))
                    {
                        if (_oclaGestionEntite.ASupprimer)
                        {
                            _oclaGestionEntite.Supprimer();
                            return true;
                        }
                        else // (charger mais non trouvée en base)
                        {
                            _oclaGestionEntite.Annuler();
                        }
                    }
                    else // (charger, active mais champ nom supprimer)
                    {
                        // The row still carries a name, so it is revalidated and saved as it
                        // stands; the cleared screen name is not copied into it here.
                        int intIndex = -1;
                        if (_oclaGestionEntite.Valider(ref intIndex))
                        {
                            _oclaGestionEntite.Enregistrer();
                        }
                    }
                }

                // A row unloaded by the steps above needs no further work. A row that is still
                // loaded continues to the common block, which rewrites it only while chk_Actif is
                // checked.
                if (!_oclaGestionEntite.EstCharger)
                {
                    return true;
                }
            }
            else if (!_oclaGestionEntite.EstCharger)
            {
                // An active, named entity whose row is not loaded gets a new object from Factory,
                // which replaces the reference through ref.
                if (!claAppGestionConfigEntite.Factory(p_oPlanning, _intNumero, ref _oclaGestionEntite))
                {
                    return false;
                }

                f_AddHandlers();
            }

            // Actif
            row = _oclaGestionEntite?.Enregistrement;
            // The current number is always stamped into an existing row, so an entity shifted to
            // another slot is saved under its new number.
            if (row is object)
                row.NUM_ENTITE = _intNumero;
            if (row is object && chk_Actif.Checked)
            {
                ClasseGestion.Active = true;
                // Nom
                row.LABEL_COD_ENTITE = txt_Identifiant.BoxText;
                row.LABEL_ENTITE = txt_Nom.BoxText;
                row.LABEL_LIB_ENTITE = txt_Designation.BoxText;
                // #1554 Labels et type des paramètres
                row.LABEL_PARAM_1 = Zp_1.Text;
                row.LABEL_PARAM_2 = Zp_2.Text;
                row.LABEL_PARAM_3 = Zp_3.Text;
                row.LABEL_PARAM_4 = Zp_4.Text;
                row.LABEL_PARAM_5 = Zp_5.Text;
                row.LABEL_PARAM_6 = Zp_6.Text;
                row.LABEL_PARAM_7 = Zp_7.Text;
                row.LABEL_PARAM_8 = Zp_8.Text;
                row.LABEL_PARAM_9 = Zp_9.Text;
                row.LABEL_PARAM_10 = Zp_10.Text;
                Zp_1.Valider();
                Zp_2.Valider();
                Zp_3.Valider();
                Zp_4.Valider();
                Zp_5.Valider();
                Zp_6.Valider();
                Zp_7.Valider();
                Zp_8.Valider();
                Zp_9.Valider();
                Zp_10.Valider();
                // #1510 Convertion des type
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_1 != (int)Zp_1.TypeParam_Initial)
                {
                    // Conversion runs only for a row that already existed and whose stored type
                    // differs from the zone's TypeParam_Initial. It receives the zone number, that
                    // initial type and the zone control. New rows skip it.
                    _oclaGestionEntite.Convertit_ZoneParametrable(1, Zp_1.TypeParam_Initial, Zp_1);
                }

                // The new type is written only after the comparison above, which must read the
                // stored type before it is overwritten; swapping these two steps would make the
                // test compare against the new value.
                row.TYPE_PARAM_1 = (int)Zp_1.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_2 != (int)Zp_2.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(2, Zp_2.TypeParam_Initial, Zp_2);
                }

                row.TYPE_PARAM_2 = (int)Zp_2.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_3 != (int)Zp_3.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(3, Zp_3.TypeParam_Initial, Zp_3);
                }

                row.TYPE_PARAM_3 = (int)Zp_3.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_4 != (int)Zp_4.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(4, Zp_4.TypeParam_Initial, Zp_4);
                }

                row.TYPE_PARAM_4 = (int)Zp_4.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_5 != (int)Zp_5.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(5, Zp_5.TypeParam_Initial, Zp_5);
                }

                row.TYPE_PARAM_5 = (int)Zp_5.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_6 != (int)Zp_6.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(6, Zp_6.TypeParam_Initial, Zp_6);
                }

                row.TYPE_PARAM_6 = (int)Zp_6.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_7 != (int)Zp_7.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(7, Zp_7.TypeParam_Initial, Zp_7);
                }

                row.TYPE_PARAM_7 = (int)Zp_7.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_8 != (int)Zp_8.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(8, Zp_8.TypeParam_Initial, Zp_8);
                }

                row.TYPE_PARAM_8 = (int)Zp_8.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_9 != (int)Zp_9.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(9, Zp_9.TypeParam_Initial, Zp_9);
                }

                row.TYPE_PARAM_9 = (int)Zp_9.TypeDeZone;
                if (!_oclaGestionEntite.EstNouveau && row.TYPE_PARAM_10 != (int)Zp_10.TypeParam_Initial)
                {
                    _oclaGestionEntite.Convertit_ZoneParametrable(10, Zp_10.TypeParam_Initial, Zp_10);
                }

                row.TYPE_PARAM_10 = (int)Zp_10.TypeDeZone;
                // Liaisons
                row.FLAG_LIAISON_ENTITE_1 = chk_Liaison_1.Checked;
                // One flag per possible link target, entities 1 to 9, taken straight from the link
                // checkboxes.
                row.FLAG_LIAISON_ENTITE_2 = chk_Liaison_2.Checked;
                row.FLAG_LIAISON_ENTITE_3 = chk_Liaison_3.Checked;
                row.FLAG_LIAISON_ENTITE_4 = chk_Liaison_4.Checked;
                row.FLAG_LIAISON_ENTITE_5 = chk_Liaison_5.Checked;
                row.FLAG_LIAISON_ENTITE_6 = chk_Liaison_6.Checked;
                row.FLAG_LIAISON_ENTITE_7 = chk_Liaison_7.Checked;
                row.FLAG_LIAISON_ENTITE_8 = chk_Liaison_8.Checked;
                row.FLAG_LIAISON_ENTITE_9 = chk_Liaison_9.Checked;
                int intIndex = -1;
                // A failed validation returns false before Enregistrer, so nothing is saved.
                if (!_oclaGestionEntite.Valider(ref intIndex))
                {
                    return false;
                }

                if (_oclaGestionEntite.Enregistrer())
                {
                    // After a successful save, this entity's slot in the per-entity auto-colour
                    // array is updated. The cast requires the stored registry value to be a bool
                    // array.
                    bool[] tabCouleurParEntite = (bool[])p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, DirectPlanning.eCleSysRegistre_AttibutionCouleur.ParEntité);
                    if (tabCouleurParEntite.Length < _MAXENTITE)
                    {
                        // Arrays shorter than 10 are grown to 11, keeping their existing values;
                        // for example, a length of 4 becomes 11 with the first 4 entries
                        // unchanged.
                        Array.Resize(ref tabCouleurParEntite, 11);
                    }

                    // The flag for entity n sits at index n-1. With 11 slots, entity 10 writes
                    // index 9. With exactly 10 slots, the test 10 > 10 fails and entity 10's flag
                    // is not stored.
                    if (tabCouleurParEntite.Length > _intNumero)
                    {
                        tabCouleurParEntite[_intNumero - 1] = chk_Couleur_Auto.Checked;
                    }

                    // The whole array is written back, so the other entities' flags are kept as
                    // read.
                    p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, DirectPlanning.eCleSysRegistre_AttibutionCouleur.ParEntité, tabCouleurParEntite);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        // Controle_Charger
        // A la lecture depuis la base, initialise les controles
        public override bool Controle_Charger(AppLayer.ClaAppPlanning p_oPlanning)
        {
            // Order matters here. The planning is stored before the zones are initialised with it,
            // and the old object's handlers are removed before its reference is dropped. A new
            // object is created and wired, and the controls are filled with the guard on. Only
            // then is the original number recorded and the states recomputed.
            base.Controle_Charger(p_oPlanning);
            // Must precede Controle_Initialiser_Zones_Parametrables, which passes _oPlanning to
            // every zone.
            _oPlanning = p_oPlanning;
            Controle_Initialiser_Zones_Parametrables();
            // Detaching first keeps the replaced object from still forwarding its messages through
            // this control.
            f_RemoveHandlers();
            _oclaGestionEntite = null;
            if (!claAppGestionConfigEntite.Factory(p_oPlanning, _intNumero, ref _oclaGestionEntite))
            {
                return false;
            }

            f_AddHandlers();
            _rowConfigEntite = _oclaGestionEntite.Enregistrement;
            // Déclenche les évents Change (avec Check) pour valider si this.Numero déjà déclencher plus haut
            _blnCheckModification = true;
            Controle_Actualiser();
            _blnCheckModification = false;
            _intNumEntiteOrigine = _intNumero;
            // Runs again with the guard cleared and the origin recorded, after
            // Controle_Actualiser's own call at its start, so enabled states match the values just
            // loaded.
            f_Active_Controle();
            return true;
        }

        /// <summary>
        /// Gives every zone the shared bag and the current planning; _oPlanning stays null until
        /// Controle_Charger has set it.
        /// </summary>
        public void Controle_Initialiser_Zones_Parametrables()
        {
            Zp_1.Controle_Initialiser(Bag, _oPlanning);
            Zp_2.Controle_Initialiser(Bag, _oPlanning);
            Zp_3.Controle_Initialiser(Bag, _oPlanning);
            Zp_4.Controle_Initialiser(Bag, _oPlanning);
            Zp_5.Controle_Initialiser(Bag, _oPlanning);
            Zp_6.Controle_Initialiser(Bag, _oPlanning);
            Zp_7.Controle_Initialiser(Bag, _oPlanning);
            Zp_8.Controle_Initialiser(Bag, _oPlanning);
            Zp_9.Controle_Initialiser(Bag, _oPlanning);
            Zp_10.Controle_Initialiser(Bag, _oPlanning);
        }

        // Controle_Annuler
        // Annule toutes les modifications
        public override bool Controle_Annuler()
        {
            if (_oclaGestionEntite is object && _oclaGestionEntite.EstCharger)
            {
                // The object is cancelled and unloaded but kept, so EstChargee becomes false and
                // the next Controle_Actualiser shows empty controls.
                _oclaGestionEntite.Annuler();
                _oclaGestionEntite.Decharger();
            }

            return true;
        }

        // Active l'entité p_NumEnt si p_blnActive = True
        public void ActiveEntite(int p_NumEntite, bool p_blnActive)
        {
            // Links exist only for entities 1 to 9, and only to entities with a lower number.
            if (p_NumEntite > 9 || p_NumEntite >= _intNumero)
            {
                return;
            }

            // Only the visibility changes; the check state and the row's link flag are left as
            // they are.
            GetCheckControl(p_NumEntite).Visible = p_blnActive;
        }

        // Controle_Actualiser
        // Met a jour les contrôles a l'écran
        public override bool Controle_Actualiser()
        {
            // State is computed first. When chk_Actif is checked and the row is not loaded, this
            // call adds a row in memory, so the loaded branch below can then apply.
            f_Active_Controle();
            // Charger à partir de la classe gestion ! Ne pas lire la base directement,
            // l'utilisateur peut avoir fait des modifications depuis la classe
            // ET NE PAS sauvegarder.
            if (ClasseGestion.EstCharger && ClasseGestion.Active)
            {
                // Charge tous les controles dans l'ordre
                // Actif (appelle Nom_IndexChanged)              
                chk_Actif.Checked = (ClasseGestion.Enregistrement.LABEL_ENTITE.Trim().Length > 0);
                // Code and designation are loaded from the row. txt_Nom_TextChanged, which
                // regenerates them, is wired to Validated rather than to text changes, so setting
                // the name below does not overwrite them.
                txt_Identifiant.BoxText = ClasseGestion.Enregistrement.LABEL_COD_ENTITE;
                txt_Designation.BoxText = ClasseGestion.Enregistrement.LABEL_LIB_ENTITE;
                // Nom des entités
                txt_Nom.BoxText = ClasseGestion.Enregistrement.LABEL_ENTITE;
                // Stored upper-cased, so a later f_Controle_Nom_Modifier call with the same name
                // in any case returns false and leaves code and designation alone.
                _strNomCourant = ClasseGestion.Enregistrement.LABEL_ENTITE.ToUpper();
                // #1554
                Zp_1.Text = ClasseGestion.Enregistrement.LABEL_PARAM_1;
                // Valeur_Initiale keeps the loaded label next to the editable Text for each zone.
                Zp_1.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_1;
                Zp_2.Text = ClasseGestion.Enregistrement.LABEL_PARAM_2;
                Zp_2.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_2;
                Zp_3.Text = ClasseGestion.Enregistrement.LABEL_PARAM_3;
                Zp_3.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_3;
                Zp_4.Text = ClasseGestion.Enregistrement.LABEL_PARAM_4;
                Zp_4.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_4;
                Zp_5.Text = ClasseGestion.Enregistrement.LABEL_PARAM_5;
                Zp_5.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_5;
                Zp_6.Text = ClasseGestion.Enregistrement.LABEL_PARAM_6;
                Zp_6.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_6;
                Zp_7.Text = ClasseGestion.Enregistrement.LABEL_PARAM_7;
                Zp_7.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_7;
                Zp_8.Text = ClasseGestion.Enregistrement.LABEL_PARAM_8;
                Zp_8.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_8;
                Zp_9.Text = ClasseGestion.Enregistrement.LABEL_PARAM_9;
                Zp_9.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_9;
                Zp_10.Text = ClasseGestion.Enregistrement.LABEL_PARAM_10;
                Zp_10.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_10;
                // The stored numeric type is cast directly to eNumTypeZone with no range check.
                Zp_1.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_1;
                Zp_2.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_2;
                Zp_3.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_3;
                Zp_4.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_4;
                Zp_5.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_5;
                Zp_6.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_6;
                Zp_7.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_7;
                Zp_8.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_8;
                Zp_9.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_9;
                Zp_10.TypeDeZone = (eNumTypeZone)ClasseGestion.Enregistrement.TYPE_PARAM_10;
                // Liaisons
                chk_Liaison_1.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_1;
                chk_Liaison_2.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_2;
                chk_Liaison_3.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_3;
                chk_Liaison_4.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_4;
                chk_Liaison_5.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_5;
                chk_Liaison_6.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_6;
                chk_Liaison_7.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_7;
                chk_Liaison_8.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_8;
                chk_Liaison_9.Checked = ClasseGestion.Enregistrement.FLAG_LIAISON_ENTITE_9;
                bool[] tabCouleurParEntite = (bool[])_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, DirectPlanning.eCleSysRegistre_AttibutionCouleur.ParEntité);
                // Unlike the save path, a short array is replaced rather than resized, so every
                // flag reads as false in that case.
                if (tabCouleurParEntite.Length < _MAXENTITE)
                {
                    tabCouleurParEntite = new bool[11];
                }

                if (tabCouleurParEntite.Length > _intNumero)
                {
                    // Entity n reads index n-1. When the array is too short for this number, the
                    // checkbox keeps its previous state.
                    chk_Couleur_Auto.Checked = tabCouleurParEntite[_intNumero - 1];
                }
            }
            // Vide
            // Toujours procéder, même non actif pour vider les contrôles, car comme l'entité change de numéro lors des déplacements
            // l'utilisateur ne fera pas systématiquement un controle_sauvegarder, donc le rowConfigEntite
            // ne sera pas modifié, mais UI rebinder a d'autres informations. A l'utilisateur ensuite d'annuler
            // ses modif ou non
            // (l'utilisateur doit enregistrer pour que les modifs soient pris en compte)
            else
            {
                // The inactive or unloaded case clears every field, so that a control whose number
                // has changed shows no stale data.
                chk_Actif.Checked = false;
                txt_Identifiant.BoxText = string.Empty;
                txt_Designation.BoxText = string.Empty;
                txt_Nom.BoxText = string.Empty;
                _strNomCourant = string.Empty;
                // #1554
                Zp_1.Text = string.Empty;
                Zp_1.Valeur_Initiale = string.Empty;
                Zp_2.Text = string.Empty;
                Zp_2.Valeur_Initiale = string.Empty;
                Zp_3.Text = string.Empty;
                Zp_3.Valeur_Initiale = string.Empty;
                Zp_4.Text = string.Empty;
                Zp_4.Valeur_Initiale = string.Empty;
                Zp_5.Text = string.Empty;
                Zp_5.Valeur_Initiale = string.Empty;
                Zp_6.Text = string.Empty;
                Zp_6.Valeur_Initiale = string.Empty;
                Zp_7.Text = string.Empty;
                Zp_7.Valeur_Initiale = string.Empty;
                Zp_8.Text = string.Empty;
                Zp_8.Valeur_Initiale = string.Empty;
                Zp_9.Text = string.Empty;
                Zp_9.Valeur_Initiale = string.Empty;
                Zp_10.Text = string.Empty;
                Zp_10.Valeur_Initiale = string.Empty;
                // Ent is the reset type used for empty zones, both here and in f_Active_Controle.
                Zp_1.TypeDeZone = eNumTypeZone.Ent;
                Zp_2.TypeDeZone = eNumTypeZone.Ent;
                Zp_3.TypeDeZone = eNumTypeZone.Ent;
                Zp_4.TypeDeZone = eNumTypeZone.Ent;
                Zp_5.TypeDeZone = eNumTypeZone.Ent;
                Zp_6.TypeDeZone = eNumTypeZone.Ent;
                Zp_7.TypeDeZone = eNumTypeZone.Ent;
                Zp_8.TypeDeZone = eNumTypeZone.Ent;
                Zp_9.TypeDeZone = eNumTypeZone.Ent;
                Zp_10.TypeDeZone = eNumTypeZone.Ent;
                chk_Liaison_1.Checked = false;
                chk_Liaison_2.Checked = false;
                chk_Liaison_3.Checked = false;
                chk_Liaison_4.Checked = false;
                chk_Liaison_5.Checked = false;
                chk_Liaison_6.Checked = false;
                chk_Liaison_7.Checked = false;
                chk_Liaison_8.Checked = false;
                chk_Liaison_9.Checked = false;
                bool[] tabCouleurParEntite = (bool[])_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, DirectPlanning.eCleSysRegistre_AttibutionCouleur.ParEntité);
                if (tabCouleurParEntite.Length < _MAXENTITE)
                {
                    tabCouleurParEntite = new bool[11];
                }

                if (tabCouleurParEntite.Length > _intNumero)
                {
                    chk_Couleur_Auto.Checked = tabCouleurParEntite[_intNumero - 1];
                }
            }

            return true;
        }


        /// <summary>
        /// Returns the link checkbox for 1 to 9 and null for 10 or more. For 0 or a negative
        /// number, the name lookup finds no "chk_Liaison_0" and the indexer returns null as well.
        /// </summary>
        private CalreVo.Controls.VSCheckBox GetCheckControl(int p_NumEntite)
        {
            if (p_NumEntite < _MAXENTITE)
            {
                return (CalreVo.Controls.VSCheckBox)pnl_Liaisons.Controls["chk_Liaison_" + p_NumEntite.ToString()];
            }
            else
            {
                return null;
            }
        }

        // Récupère les events des contrôles et les fait pointer sur des ev personn.
        // Modifie les contrôles selon la valeur de chk_Actif
        private void f_Active_Controle()
        {
            // Recomputes enabled, visible and read-only states from chk_Actif, the entity number
            // and ReadOnly. It is called after every load, refresh, activation change, shift and
            // visibility change, so all state derived from those inputs belongs here.
            int i;
            int loopTo;

            // Pas besoin de modifier tous les objets des contrôles exemp. vidé m.a.j. et affichage, si dispose
            // provoque des erreurs.
            if (Disposing)
            {
                // While the control is being disposed, its child controls are not updated.
                return;
            }

            // Si réactivation
            if (!chk_Actif.Checked && _oclaGestionEntite != null && _oclaGestionEntite.Active == true)
            {
                // The screen checkbox is realigned with a management object still marked Active,
                // and the colour flag is reloaded from that object.
                chk_Actif.Checked = true;
                chk_Couleur_Auto.Checked = getCouleur_Auto_Entite();
            }

            pnl_Liaisons.Enabled = chk_Actif.Checked && !ReadOnly;
            // Only entities below this one can be linked. For entity 4, boxes 4 to 9 are hidden
            // and only 1 to 3 may show; for entity 1 all nine are hidden; for entity 10 the loop
            // does not run.
            for (i = _intNumero; i <= 9; i++)
            {
                GetCheckControl(i).Visible = false;
            }

            // Provisional values: both branches below change them again, and the final assignments
            // after the ReadOnly settings have the last word.
            btn_DecalerGauche.Enabled = _intNumero > 1;
            btn_DecalerDroite.Enabled = _intNumero < _MAXENTITE;
            if (!chk_Actif.Checked)
            {
                // RAZ des contrôles
                for (i = 1; i <= _MAXENTITE; i++)
                {
                    // An inactive entity has its zones disabled, emptied and reset to Ent. All ten
                    // link-active flags (indices 0 to 9) are cleared.
                    var zp = (ctlZoneParametrable)Controls["Zp_" + i.ToString()];
                    if (zp is object)
                    {
                        zp.Enabled = chk_Actif.Checked;
                        zp.Text = string.Empty;
                        zp.TypeDeZone = eNumTypeZone.Ent;
                    }

                    _blnLiaisonActive[i - 1] = false;
                }


                // Unchecks only the boxes for lower entities, 1 to number-1, which are the ones
                // that can be visible.
                loopTo = _intNumero - 1;
                for (i = 1; i <= loopTo; i++)
                {
                    GetCheckControl(i).Checked = false;
                }

                chk_Couleur_Auto.Checked = false;
                btn_DecalerDroite.Enabled = false;
                btn_DecalerGauche.Enabled = false;
            }
            else
            {
                // An active entity enables all ten zones.
                Zp_1.Enabled = chk_Actif.Checked;
                Zp_2.Enabled = chk_Actif.Checked;
                Zp_3.Enabled = chk_Actif.Checked;
                Zp_4.Enabled = chk_Actif.Checked;
                Zp_5.Enabled = chk_Actif.Checked;
                Zp_6.Enabled = chk_Actif.Checked;
                Zp_7.Enabled = chk_Actif.Checked;
                Zp_8.Enabled = chk_Actif.Checked;
                Zp_9.Enabled = chk_Actif.Checked;
                Zp_10.Enabled = chk_Actif.Checked;
                btn_DecalerDroite.Enabled = chk_Actif.Checked;
                btn_DecalerGauche.Enabled = chk_Actif.Checked;
            }

            txt_Nom.Enabled = chk_Actif.Checked;
            txt_Designation.Enabled = chk_Actif.Checked;
            txt_Identifiant.Enabled = chk_Actif.Checked;
            chk_Couleur_Auto.Enabled = chk_Actif.Checked;
            // L'entité doit être activé à cette instant, c.a.d c.a.d co si config liaison
            // (ne doit pas sauvegarder, juste en mémoire, car peut decider d'annuler)
            if (chk_Actif.Checked && !ClasseGestion.EstCharger)
            {
                // The row is added in memory for the current number and flagged active; it is
                // stored only when Controle_Sauvegarder runs.
                ClasseGestion.Ajouter(_intNumero);
                ClasseGestion.Active = true;
                f_AddHandlers();
            }

            // ReadOnly is pushed down to every editable child after the Enabled values are set.
            chk_Actif.ReadOnly = ReadOnly;
            txt_Nom.ReadOnly = ReadOnly;
            txt_Designation.ReadOnly = ReadOnly;
            txt_Identifiant.ReadOnly = ReadOnly;
            chk_Couleur_Auto.ReadOnly = ReadOnly;
            // Final shift-button state. Entity 1 can never shift left and entity 10 can never
            // shift right; for example, entity 10 gives 10 < 10 false.
            btn_DecalerGauche.Enabled = !ReadOnly && chk_Actif.Checked && _intNumero > 1;
            btn_DecalerDroite.Enabled = !ReadOnly && chk_Actif.Checked && _intNumero < _MAXENTITE;
            // Only boxes 1 to number-1 get the read-only state, matching the boxes that can be
            // visible.
            for (i = 1, loopTo = _intNumero - 1; i <= loopTo; i++)
            {
                GetCheckControl(i).ReadOnly = ReadOnly;
            }

            for (i = 1; i <= _MAXENTITE; i++)
            {
                var zp = (ctlZoneParametrable)Controls["Zp_" + i.ToString()];
                if (zp is object)
                {
                    zp.ReadOnly = ReadOnly;
                }
            }
        }

        // renvoie l'info d'affichage de la couleur auto de l'entité en PU courante (entity.ini)
        public bool getCouleur_Auto_Entite()
        {
            // Reads the flag from the management object, not from the registry array used by
            // Controle_Sauvegarder.
            return ClasseGestion.Couleur_Automatique;
        }

        // applique l'info d'affichage de la couleur auto de l'entité en PU courante (entity.ini)
        public void setCouleur_Auto_Entite(bool p_blnActif)
        {
            // Updates the object and the checkbox together so that they agree.
            ClasseGestion.Couleur_Automatique = p_blnActif;
            chk_Couleur_Auto.Checked = p_blnActif;
        }

        // Vérifie si la liaison p_Num_Entité est active, uniquement appelé en de l'UI, pas en PU
        public bool Estliee(int p_Num_Entite)
        {
            // False for any number without a link checkbox, that is, outside 1 to 9.
            if (GetCheckControl(p_Num_Entite) is object && GetCheckControl(p_Num_Entite).Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Modifie le texte d'une liaison
        public void SetTexteLiaison(int p_Num_Entite, string p_Texte)
        {
            // p_Num_Entite must be 1 to 9, since GetCheckControl returns null outside that range
            // and the result is used directly.
            GetCheckControl(p_Num_Entite).LabelText = p_Texte;
        }

        /// <summary>
        /// Public access to f_RemoveHandlers, so a host can detach the management object's message
        /// relays.
        /// </summary>
        public void Ctl_Remove_Handler()
        {
            f_RemoveHandlers();
        }

        /// <summary>
        /// The user unchecking the entity must be confirmed through f_Confirmation with
        /// EffacerEntite and the entity number. On refusal the box is re-checked. On acceptance the
        /// name is cleared and processed, the object is made inactive, and Active is raised. The
        /// guard is held throughout so the changes made here do not re-enter.
        /// </summary>
        private void chk_Actif_CheckedChanged(object sender, EventArgs e)
        {
            var evConfig = new EventConfigConfirmation();
            if (_blnCheckModification)
            {
                return;
            }

            _blnCheckModification = true;
            if (!chk_Actif.Checked)
            {
                evConfig.Cancel = false;
                evConfig.Objet = _intNumero;
                evConfig.TypeConfirmation = eTypeConfirmation.EffacerEntite;
                f_Confirmation(evConfig);
                if (evConfig.Cancel)
                {
                    // Re-checking happens while the guard is still true, so this handler ignores
                    // its own change.
                    chk_Actif.Checked = true;
                    _blnCheckModification = false;
                    return;
                }

                txt_Nom.BoxText = string.Empty;
                // Called directly with null arguments, which that handler does not use. If a name
                // was set, it differs from the empty box, so the blank branch runs; if the name
                // was already empty, f_Controle_Nom_Modifier returns false and nothing happens.
                txt_Nom_TextChanged(null, null);
            }

            if (!chk_Actif.Checked)
            {
                ClasseGestion.Active = false;
            }

            // Tells the host the number and new state, for example so that other entities can show
            // or hide their link to this one.
            Active?.Invoke(_intNumero, chk_Actif.Checked);
            f_Active_Controle();
            _blnCheckModification = false;
        }

        /// <summary>
        /// Visibility changes also trigger a state refresh.
        /// </summary>
        private void ctlConfigEntite_VisibleChanged(object sender, EventArgs e)
        {
            f_Active_Controle();
        }

        private void btn_DecalerDroite_Click(object sender, EventArgs e)
        {
            // The host performs the shift from n to n+1; the state is recomputed afterwards
            // because the number may have changed meanwhile through Numero.
            Decalage?.Invoke(_intNumero, _intNumero + 1);
            f_Active_Controle();
        }

        private void btn_DecalerGauche_Click(object sender, EventArgs e)
        {
            // Same as the right shift, towards n-1.
            Decalage?.Invoke(_intNumero, _intNumero - 1);
            f_Active_Controle();
        }

        // Transfert du check, donc la liaison, vers une autre entité
        // Renvoi l'event pour MDI
        public void ChangeCheck(int p_NumEntiteSource, int p_NumEntiteDest)
        {
            // Acts only when the source is 1 to 9 and its box is checked; && stops before
            // GetCheckControl is reached for out-of-range sources. The destination must also be 1
            // to 9. For source 2 and destination 3: box 2 is unchecked, box 3 checked, their
            // Enabled values swapped, and TabLiaisonsDecale[2] set to 3.
            if (p_NumEntiteSource > 0 & p_NumEntiteSource < _MAXENTITE && GetCheckControl(p_NumEntiteSource).Checked)
            {
                _blnCheckModification = true;
                // Get the Enabled value from the source control
                bool blnEnabledSource = GetCheckControl(p_NumEntiteSource).Enabled;
                // Get the Enabled value from the destination control
                bool blnEnabledDestination = GetCheckControl(p_NumEntiteDest).Enabled;
                GetCheckControl(p_NumEntiteSource).Checked = false;
                GetCheckControl(p_NumEntiteDest).Checked = true;
                ClasseGestion.set_Liaison_Active(p_NumEntiteDest, true);
                ClasseGestion.set_Liaison_Active(p_NumEntiteSource, false);
                ClasseGestion.TabLiaisonsDecale[p_NumEntiteSource] = p_NumEntiteDest;
                GetCheckControl(p_NumEntiteSource).Enabled = blnEnabledDestination;
                GetCheckControl(p_NumEntiteDest).Enabled = blnEnabledSource;
                _blnCheckModification = false;
            }
        }

        // Coche la case et la désactive éventuellement
        public void SetCheck(int p_NumEntite, bool p_blnCheck = true, bool p_blnActif = true, bool p_Visible = true)
        {
            if (GetCheckControl(p_NumEntite) is object)
            {
                // Sets check, enabled state and visibility, and records the enabled state in
                // _blnLiaisonActive at index n-1 for GetCheckActif.
                GetCheckControl(p_NumEntite).Checked = p_blnCheck;
                GetCheckControl(p_NumEntite).Enabled = p_blnActif;
                _blnLiaisonActive[p_NumEntite - 1] = p_blnActif;
                GetCheckControl(p_NumEntite).Visible = p_Visible;
                if (p_blnActif && !p_blnActif)
                {
                    ClasseGestion.set_Liaison_Active(p_NumEntite, p_blnCheck);
                }
            }
        }

        // Simple wrapper
        public bool GetCheck(int p_NumEntite)
        {
            // p_NumEntite must be 1 to 9; other numbers give a null checkbox.
            return GetCheckControl(p_NumEntite).Checked;
        }

        public bool GetCheckActif(int p_NumEntite)
        {
            // Returns the flag stored by SetCheck and cleared for every link by f_Active_Controle
            // when the entity is inactive; the number maps to index n-1.
            return _blnLiaisonActive[p_NumEntite - 1];
        }

        private void chk_Liaison_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all nine link boxes. The index comes from the name suffix; for
            // example, "chk_Liaison_7" leaves "7", which Val reads as 7.0 and rounds to 7.
            int intIndex = (int)Math.Round(Conversion.Val(((CalreVo.Controls.VSCheckBox)sender).Name.Replace("chk_Liaison_", "")));
            var evConfig = new EventConfigConfirmation();
            if (_blnCheckModification)
            {
                return;
            }

            _blnCheckModification = true;
            evConfig.Cancel = false;
            ((CalreVo.Controls.VSCheckBox)sender).Tag = intIndex;
            evConfig.Objet = sender;
            evConfig.TypeConfirmation = eTypeConfirmation.LiaisonChoisie;
            // The management object's link flag is updated before Check is raised; the host then
            // decides whether to cancel.
            ClasseGestion.set_Liaison_Active(intIndex, ((CalreVo.Controls.VSCheckBox)sender).Checked);
            Check?.Invoke(_intNumero, intIndex, ((CalreVo.Controls.VSCheckBox)sender).Checked, evConfig);
            if (evConfig.Cancel)
            {
                ((CalreVo.Controls.VSCheckBox)sender).Checked = !((CalreVo.Controls.VSCheckBox)sender).Checked;
            }

            _blnCheckModification = false;
        }

        /// <summary>
        /// Wired to txt_Nom's Validated event, so it runs when the name box loses focus after
        /// editing. Work is done only when the name really changed. A blank name clears code and
        /// designation, deactivates the entity and reports the placeholder name. Any other name
        /// activates it and regenerates code and designation from the lower-cased name; for
        /// "Atelier" the default texts give "Code atelier" and "Libellé atelier".
        /// </summary>
        private void txt_Nom_TextChanged(object sender, EventArgs e)
        {
            // f_Controle_Nom_Modifier dans ctlConfigEntite, pour Zone Parametrable
            if (!f_Controle_Nom_Modifier(txt_Nom.BoxText))
            {
                return;
            }

            // Quand on efface le nom d'une entité quelconque MAIS, ce n'est pas une entité déjà nommée, donc dernier champ
            // il faut pouvoir effacer ce dernier champ, donc ne pas le relancer
            if (txt_Nom.BoxText.Trim().Length == 0)
            {
                // Whitespace-only input is normalised to an empty box.
                txt_Nom.BoxText = string.Empty;
                txt_Identifiant.BoxText = string.Empty;
                txt_Designation.BoxText = string.Empty;
                chk_Actif.Checked = false;
                ClasseGestion.Active = false;
                // The host receives the same placeholder text that Nom returns for a blank name.
                ChangeNom?.Invoke(_intNumero, Bag.Local.GetText(Asy.Id_Res, "_#1191", "Entite %1 non configurée", new[] { _intNumero.ToString() }));
            }
            else
            {
                ClasseGestion.Active = true;
                txt_Identifiant.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", new[] { txt_Nom.BoxText.ToLower() });
                txt_Designation.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", new[] { txt_Nom.BoxText.ToLower() });
                ChangeNom?.Invoke(_intNumero, txt_Nom.BoxText);
            }
        }

        private void txt_Identifiant_Validated(object sender, EventArgs e)
        {
            // A blank code is refilled from the current name when the box is left, so the code
            // does not stay empty.
            if (txt_Identifiant.BoxText.Trim().Length == 0)
            {
                txt_Identifiant.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", new[] { txt_Nom.BoxText.ToLower() });
            }
        }

        private void txt_Designation_Validated(object sender, EventArgs e)
        {
            if (txt_Designation.BoxText.Trim().Length == 0)
            {
                txt_Designation.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", new[] { txt_Nom.BoxText.ToLower() });
            }
        }

        /// <summary>
        /// Shared by all ten zones. The event object is filled with the zone as sender and this
        /// entity's number, then passed to f_Confirmation. Because it is passed by ref, the zone
        /// sees whatever f_Confirmation writes into it.
        /// </summary>
        private void Zp_1_Controle_Donnees_ZoneParametrable(ref object sender, int p_Numero_Zone, ref EventConfigConfirmation e)
        {
            e.Objet = sender;
            e.Numero = Numero;
            f_Confirmation(e);
        }

        // Compare si le nom fournit est le même que l'entité courante. Utilisé pour Zone Parametrable
        // qui relance TextChanged si c'est l'entité courante
        private bool f_Controle_Nom_Modifier(string p_strNom)
        {
            // The stored upper-cased name is compared with the trimmed, upper-cased input,
            // ignoring case, kana type and width in the current culture. A stored "ATELIER"
            // against " atelier " compares equal, so the result is false. "Atelier2" differs, so
            // it is stored as "ATELIER2" and true is returned.
            if (string.Compare(_strNomCourant ?? string.Empty, p_strNom.Trim().ToUpper(), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                _strNomCourant = p_strNom.Trim().ToUpper();
                return true;
            }

            return false;
        }


        private void _oclaGestionEntite_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Relays the management object's full message to the host unchanged.
            Message?.Invoke(p_strMessage, p_strTitre, p_Boutons, p_Options, p_BouttonDefaut, p_Icon, p_Args);
        }

        private void _oclaGestionEntite_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Gestion de la progressbar
            bool blnStart = false;
            // A visible progress bar is stopped while the host shows the short message, then
            // restarted; a bar that was not visible stays stopped.
            if (Bag.Progression.Visible)
            {
                blnStart = true;
                Bag.Progression.Stop();
            }

            Message_Court?.Invoke(p_strMessage, p_strTitre, p_Boutons, p_Icon, p_Args);
            if (blnStart)
            {
                Bag.Progression.Start();
            }
        }

        /// <summary>
        /// Each call adds one more subscription, so it must be paired with f_RemoveHandlers before
        /// the object is replaced, as Controle_Charger does.
        /// </summary>
        private void f_AddHandlers()
        {
            if (_oclaGestionEntite is object)
            {
                _oclaGestionEntite.Message += _oclaGestionEntite_Message;
                _oclaGestionEntite.Message_Court += _oclaGestionEntite_Message_Court;
            }
        }

        /// <summary>
        /// Removes one subscription of each relay from the current object; with no object, nothing
        /// happens.
        /// </summary>
        private void f_RemoveHandlers()
        {
            if (_oclaGestionEntite is object)
            {
                _oclaGestionEntite.Message -= _oclaGestionEntite_Message;
                _oclaGestionEntite.Message_Court -= _oclaGestionEntite_Message_Court;
            }
        }

        private void chk_Couleur_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is mirrored into the management object at once. The registry array is
            // updated separately, only after a successful save.
            ClasseGestion.Couleur_Automatique = chk_Couleur_Auto.Checked;
        }

        private void Zp_1_Load(object sender, EventArgs e)
        {
        }

        private void Zp_2_Load(object sender, EventArgs e)
        {
        }

        private void Zp_3_Load(object sender, EventArgs e)
        {
        }

        private void Zp_4_Load(object sender, EventArgs e)
        {
        }

        private void Zp_5_Load(object sender, EventArgs e)
        {
        }

        private void Zp_6_Load(object sender, EventArgs e)
        {
        }

        private void Zp_7_Load(object sender, EventArgs e)
        {
        }

        private void Zp_8_Load(object sender, EventArgs e)
        {
        }
    }
}
