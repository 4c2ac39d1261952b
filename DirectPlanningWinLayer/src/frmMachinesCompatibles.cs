/*
 * Windows form that, for one operation picked from a list, shows two trees: the machines grouped
 * into that operation's compatibility families, and the other machines with the same unit of work,
 * grouped by resource group, with setup-time and rate controls below. Callers build it with the
 * environment bag and the planning, then call Formulaire_Configurer. That method loads the
 * operation, fills both trees, picks edit or read-only mode from its arguments, the planning mode
 * and the user's rights, and chooses a starting selection. Texts are localized once by the
 * constructor. The FormClosing handler validates and then saves whichever managers are loaded,
 * while Formulaire_Fermer cancels pending activity-resource edits and detaches the managers.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using CalreVo.Kernel;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class frmMachinesCompatibles : Form
    {
        /// <summary>
        /// Wraps the toolbar field. Its setter attaches no handler, unlike the button properties
        /// below, so reassigning it has no side effect. MethodImplOptions.Synchronized locks the
        /// instance for each get and set.
        /// </summary>
        protected internal virtual ToolStrip ts_bar_Compatible
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => this._ts_bar_Compatible;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._ts_bar_Compatible = value;
        }

        /// <summary>
        /// The setter moves the Click subscription from the old button to the new one. The handler
        /// is removed from the previous instance before the field changes and added to the new one
        /// after. Assigning the same button again still leaves a single subscription from this
        /// setter.
        /// </summary>
        protected internal virtual ToolStripButton ts_btn_Supprimer_Famille
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => this._ts_btn_Supprimer_Famille;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ts_btn_Supprimer_Famille != null)
                    this._ts_btn_Supprimer_Famille.Click -= new EventHandler(this.ts_btn_Supprimer_Famille_Click);
                this._ts_btn_Supprimer_Famille = value;
                if (this._ts_btn_Supprimer_Famille != null)
                    this._ts_btn_Supprimer_Famille.Click += new EventHandler(this.ts_btn_Supprimer_Famille_Click);
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern as ts_btn_Supprimer_Famille, wired to
        /// ts_btn_Modifier_Famille_Click.
        /// </summary>
        protected internal virtual ToolStripButton ts_btn_Modifier_Famille
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => this._ts_btn_Modifier_Famille;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ts_btn_Modifier_Famille != null)
                    this._ts_btn_Modifier_Famille.Click -= new EventHandler(this.ts_btn_Modifier_Famille_Click);
                this._ts_btn_Modifier_Famille = value;
                if (this._ts_btn_Modifier_Famille != null)
                    this._ts_btn_Modifier_Famille.Click += new EventHandler(this.ts_btn_Modifier_Famille_Click);
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern, wired to ts_btn_Nouvelle_Famille_Click.
        /// </summary>
        protected internal virtual ToolStripButton ts_btn_Nouvelle_Famille
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => this._ts_btn_Nouvelle_Famille;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ts_btn_Nouvelle_Famille != null)
                    this._ts_btn_Nouvelle_Famille.Click -= new EventHandler(this.ts_btn_Nouvelle_Famille_Click);
                this._ts_btn_Nouvelle_Famille = value;
                if (this._ts_btn_Nouvelle_Famille != null)
                    this._ts_btn_Nouvelle_Famille.Click += new EventHandler(this.ts_btn_Nouvelle_Famille_Click);
            }
        }

        private string _DragObjectName = "";

        public frmMachinesCompatibles()
        {
            // Must run first, because the lines below read the backing fields that it fills.
            this.InitializeComponent();
            // Each property is reassigned to its own backing field so that the setters run. This
            // is what subscribes the Click handlers of the three family buttons.
            this.ts_bar_Compatible = this._ts_bar_Compatible;
            this.ts_btn_Supprimer_Famille = this._ts_btn_Supprimer_Famille;
            this.ts_btn_Modifier_Famille = this._ts_btn_Modifier_Famille;
            this.ts_btn_Nouvelle_Famille = this._ts_btn_Nouvelle_Famille;
            // Control names are set with nameof, so renaming a property also renames its control.
            this._ts_bar_Compatible.Name = nameof(ts_bar_Compatible);
            this._ts_btn_Supprimer_Famille.Name = nameof(ts_btn_Supprimer_Famille);
            this._ts_btn_Modifier_Famille.Name = nameof(ts_btn_Modifier_Famille);
            this._ts_btn_Nouvelle_Famille.Name = nameof(ts_btn_Nouvelle_Famille);
        }


        /// <summary>
        /// Constructeur pour le formulaire des machines compatibles.
        /// </summary>
        /// <param name="p_oBag">Les variables d'environnements.</param>
        /// <param name="p_oPlanning">Le planning</param>
        public frmMachinesCompatibles(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
        {
            // _oBag must be assigned before Formulaire_Initiaiser, because localization reads
            // every text through _oBag.Local.
            this._oBag = p_oBag;
            this._oPlanning = p_oPlanning;
            // The activity manager is only created here. It is loaded later, in
            // Formulaire_Configurer, from the selected operation code.
            this._oclaActivite = new claAppGestionActivite(this._oBag, this._oPlanning);
            this.Formulaire_Initiaiser();
            // -1 and the four empty codes are the starting values of the public properties below.
            this._intQuantite_Reference = -1;
            this._strCodeElementTechnique_Passage_1 = string.Empty;
            this._strCodeElementTechnique_Passage_2 = string.Empty;
            this._strCodeElementTechnique_Reglage_1 = string.Empty;
            this._strCodeElementTechnique_Reglage_2 = string.Empty;
        }
        #region Membres

        /// <summary>
        /// Plain accessor with no range check, so any int is accepted, including the initial -1.
        /// </summary>
        public int Quantite_Reference
        {
            get { return this._intQuantite_Reference; }
            set { this._intQuantite_Reference = value; }
        }

        /// <summary>
        /// Plain accessor: the value is stored as given, null included.
        /// </summary>
        public string Code_Element_Technique_Passage_1
        {
            get { return this._strCodeElementTechnique_Passage_1; }
            set { this._strCodeElementTechnique_Passage_1 = value; }
        }

        public string Code_Element_Technique_Passage_2
        {
            get { return this._strCodeElementTechnique_Passage_2; }
            set { this._strCodeElementTechnique_Passage_2 = value; }
        }

        public string Code_Element_Technique_Reglage_1
        {
            get { return this._strCodeElementTechnique_Reglage_1; }
            set { this._strCodeElementTechnique_Reglage_1 = value; }
        }

        public string Code_Element_Technique_Reglage_2
        {
            get { return this._strCodeElementTechnique_Reglage_2; }
            set { this._strCodeElementTechnique_Reglage_2 = value; }
        }
        #endregion
        #region Méthodes


        /// <summary>
        /// Prépare et affiche le formulaire à la modification ou à la consultation
        /// </summary>
        /// <param name="p_CodeOperation">Le code de l'opération sélectionnée.</param>
        /// <param name="p_blnModification">Précise si le formulaire est en consultation ou en modification. Par défaut, en modification</param>
        /// <returns>Si le formualire c'est correctement afficher, retourne Vrai</returns>
        public bool Formulaire_Configurer(string p_CodeOperation, bool p_blnModification = true, string p_strRessource = "")
        {
            // Cleared so that the form counts as loading until the last step. It goes back to true
            // only when configuration succeeds.
            this._blnFormulaireCharger = false;
            // The list is filled only on the first call. Later calls keep the existing items and
            // the current selection.
            f_Charger_Liste_Operation();
            // The match uses exact, case-sensitive equality on the item value. When the code is
            // blank or matches no item, the current selection stays, which on a first call is the
            // first operation.
            if (p_CodeOperation.Trim().Length > 0)
            {
                foreach (cboItem item in this.lst_Operation.Items)
                {
                    if ((string)item.Valeur == p_CodeOperation)
                    {
                        this.lst_Operation.SelectedItem = item;
                        break;
                    }
                }
            }
            // Returns false before any tree or field is touched when no operation is selected or
            // the activity cannot be loaded. Both calls to GetCodeOperationSelection read the same
            // selection.
            if (GetCodeOperationSelection().Trim().Length == 0 || !this._oclaActivite.Charger(GetCodeOperationSelection()))
            {
                return false;
            }

            // Runs before the trees are built, because the tree builders read
            // _oclaActivite.ActiviteFamille and ActiviteRessource.
            this._oclaActivite.Charger_RessourceFamille(true);

            // Order matters here. The available tree hides any machine whose code already appears
            // in the compatible tree, so the compatible tree must be filled first.
            f_Charger_Liste_Machines_Compatible();
            f_Charger_Liste_Machines_Disponible();
            f_Charger_Informations_Activite();

            // Read-only mode is chosen when the caller asks for consultation, when the planning is
            // in consultation mode, or when the user is neither an administrator nor holds the
            // activity-management role. Editing is allowed only when all three tests are false.
            // Because of precedence, the non-short-circuit | combines the first two tests before
            // || is applied.
            if (!p_blnModification | this._oPlanning.ModeSaisie == eModeSaisie.Consultation || (!this._oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) && !this._oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Gestion_Activites)))
            {
                this._blnDroitModification = false;
                // The consultation suffix is added to the current title. _blnFormulaireCharger was
                // cleared at entry, so this test passes here.
                if (!this._blnFormulaireCharger)
                    this.Text = this.Text + this._oBag.Local.GetText(Asy.Id_Res, "_#1380", "(Mode consultation)");
            }
            else
            {
                this._blnDroitModification = true;
            }
            // Spreads _blnDroitModification to the buttons, inputs and drag-and-drop, so it must
            // come after the rights decision.
            Formulaire_Agencer();

            // Fallback selection: the first family, or its first machine when it has one.
            if (trv_Machines_Compatibles.SelectedNode == null)
            {
                this.trv_Machines_Compatibles.SelectedNode = this.trv_Machines_Compatibles.Nodes[0];
                if (this.trv_Machines_Compatibles.Nodes[0].Nodes.Count > 0)
                    this.trv_Machines_Compatibles.SelectedNode = this.trv_Machines_Compatibles.Nodes[0].Nodes[0];
            }

            // When a resource code is given, its machine node is searched for in every family by
            // node Name, which is the resource code, at any depth. If the machine sits in several
            // families, the last match found stays selected.
            if (p_strRessource.Trim().Length > 0)
            {
                claAppGestionRessource oRessource = null;
                // When Factory fails, the selection made above is kept.
                if (claAppGestionRessource.Factory(this._oPlanning, p_strRessource, ref oRessource))
                {
                    foreach (TreeNode famille in this.trv_Machines_Compatibles.Nodes)
                    {
                        foreach (TreeNode machine in famille.Nodes.Find(oRessource.Enregistrement.COD_RESSOURCE, true))
                        {
                            this.trv_Machines_Compatibles.SelectedNode = machine;
                        }
                    }
                }

                // The null-conditional skips Decharger when oRessource is still null.
                oRessource?.Decharger();
                oRessource = null;
            }
            else if (this.trv_Machines_Compatibles.Nodes[0].Nodes.Count > 0) this.trv_Machines_Compatibles.SelectedNode = this.trv_Machines_Compatibles.Nodes[0].Nodes[0];
            // Both toolbars are refreshed from the final selection of each tree.
            Actualise_Barre_Bouton_Compatible(this.trv_Machines_Compatibles.SelectedNode);
            Actualise_Barre_Bouton_Disponible(this.trv_Machine_Disponibles.SelectedNode);
            // The activity label fills the %1 placeholder, replacing the empty value that
            // Formulaire_Localiser set.
            this.lbl_Titre_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1381", "Machines compatibles avec l'opération « %1 »", this._oclaActivite.Enregistrement.LIB_ACTIVITE);
            // Set only on this success path; the early return above leaves it false.
            this._blnFormulaireCharger = true;
            return true;
        }

        /// <summary>
        /// Every GetText call passes a resource id and a French default text. Some calls add a
        /// trailing argument for the %1 placeholder.
        /// </summary>
        private void Formulaire_Localiser()
        {
            // Contrôles :
            this.txt_Operation.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#1328", "Opération");
            this.txt_Unite_Oeuvre.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#3615", "Unité d'œuvre de la quantité à produire");
            this.txt_Reglage_defaut.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#1383", "Temps de réglage par défaut :");
            this.txt_Reglage_defaut.LabelUnite = this._oBag.Local.GetText(Asy.Id_Res, "_#1384", "h");
            this.txt_Cadence_Defaut.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#1385", "Cadence moyenne par défaut :");
            // Cleared here. f_Charger_Informations_Activite later sets it to the unit of work
            // label followed by " / h".
            this.txt_Cadence_Defaut.LabelUnite = string.Empty;
            this.chk_Cadence_Impose.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1386", "Imposer une cadence");
            this.chk_Reglage_Impose.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1387", "Imposer un temps de réglage");
            this.rdo_Reglage_Imposer.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1388", "Temps de réglage imposé :");
            // Environment.NewLine is passed as the %1 argument, which splits the radio text over
            // two lines.
            this.rdo_Reglage_1_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1389", "Temps de réglage dépendant d'un %1 élément :", System.Environment.NewLine);
            this.rdo_Reglage_2_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1390", "Temps de réglage dépendant de deux %1 éléments :", System.Environment.NewLine);
            this.rdo_Cadence_Impose.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1391", "Cadence imposée :");
            this.rdo_Cadence_Plage.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1392", "Cadence par plage de quantité :");
            this.rdo_Cadence_Plage_1_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1393", "Cadence par plage de quantité et dépendant %1 d'un élément :", System.Environment.NewLine);
            this.rdo_Cadence_Plage_2_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1394", "Cadence par plage de quantité et dépendant %1 de deux éléments :", System.Environment.NewLine);
            // The five entry buttons share the same resource id and text.
            this.btn_Saisie_Reglage_1_tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1395", "Saisie");
            this.btn_Saisie_Reglage_2_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1395", "Saisie");
            this.btn_Cadence_Plage.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1395", "Saisie");
            this.btn_Cadence_Plage_1_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1395", "Saisie");
            this.btn_Cadence_Plage_2_Tech.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1395", "Saisie");
            this.btn_terminer.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
            this.btn_Copier_Vers.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1057", "Copier vers...");
            this.lin_Reglage_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1396", "Pour cette machine");
            this.lin_Cadence_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1396", "Pour cette machine");
            this.lin_Reglage_Operation.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1397", "Pour cette opération");
            this.lin_Cadence_Operation.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1397", "Pour cette opération");
            this.ts_btn_Modifier_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1398", "Modifier machine");
            this.ts_btn_Ajouter_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1399", "Ajouter machine");
            this.ts_btn_Supprimer_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1400", "Retirer machine");
            this.ts_btn_Nouvelle_Famille.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            this.ts_btn_Modifier_Famille.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier");
            this.ts_btn_Supprimer_Famille.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            this.lbl_Titre_Gauche.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1402", "Familles de machines compatibles entre elles");
            this.lbl_Titre_Droite.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1403", "Machines disponibles");
            this.lbl_Titre_Bas.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1404", "Aucune machine sélectionnée");
            this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1405", "Opérations, machines compatibles, temps de réglage et cadences");
            this.lbl_Ressource.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1406", "Opérations");
            // The placeholder is filled with an empty string for now. Formulaire_Configurer
            // rewrites this label with the activity label.
            this.lbl_Titre_Machine.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1407", "Machines compatibles avec l'opération '%1'", "");
            this.chk_Expert_Cadence.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#3616", "Formule programmable :");
            this.chk_Expert_Reglage.LabelText = this._oBag.Local.GetText(Asy.Id_Res, "_#3616", "Formule programmable :");
            this.lbl_Non_Automatique.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3614", "Calcul automatique des durées désactivé pour cette machine.");
        }

        /// <summary>
        /// Saves the managers in this order: activity, resource, activity-resource. Each is saved
        /// only if it is loaded and its Valider call returns true. Otherwise it is skipped without
        /// notice, and the position returned by Valider is not used.
        /// </summary>
        private void Formulaire_Enregistrer()
        {
            if (this._oclaActivite != null && this._oclaActivite.EstCharger)
            {
                int intPosition = -1;
                if (this._oclaActivite.Valider(ref intPosition)) this._oclaActivite.Enregistrer();
            }
            if (this._oclaRessource != null && this._oclaRessource.EstCharger)
            {
                int intPosition = -1;
                if (this._oclaRessource.Valider(ref intPosition)) this._oclaRessource.Enregistrer();
            }
            if (this._oclaActiviteRessource != null && this._oclaActiviteRessource.EstCharger)
            {
                int intPosition = -1;
                if (this._oclaActiviteRessource.Valider(ref intPosition)) this._oclaActiviteRessource.Enregistrer();
            }
        }

        /// <summary>
        /// Once this has run, the manager fields are null, so a later Formulaire_Enregistrer skips
        /// all three.
        /// </summary>
        public void Formulaire_Fermer()
        {
            // Pending activity-resource changes are cancelled and unloaded before the handlers are
            // removed.
            if (this._oclaActiviteRessource != null && this._oclaActiviteRessource.EstCharger)
            {
                this._oclaActiviteRessource.Annuler();
                this._oclaActiviteRessource.Decharger();
            }
            // f_RemoveHandler takes a claAppGestionRoot by ref. A ref argument must match the
            // parameter type exactly, so each field is first copied into a local of that base
            // type.
            claAppGestionRoot oActivite = this._oclaActivite;
            this.f_RemoveHandler(ref oActivite);
            claAppGestionRoot oRessource = this._oclaRessource;
            this.f_RemoveHandler(ref oRessource);
            claAppGestionRoot oActiviteRessource = this._oclaActiviteRessource;
            this.f_RemoveHandler(ref oActiviteRessource);
            // The fields are nulled here because clearing the locals would leave them unchanged.
            this._oclaActivite = null;
            this._oclaRessource = null;
            this._oclaActiviteRessource = null;
        }

        #endregion
        #region Méthodes Privées
        /// <summary>
        /// Forces validation of the two imposed-value inputs and discards any exception. It returns
        /// true in every case, so the FormClosing handler always goes on to save.
        /// </summary>
        private bool Formulaire_Valider()
        {
            try
            {
                this.txt_Reglage_Impose.Validate();
                this.txt_Cadence_Impose.Validate();
            }
            catch (Exception)
            {

            }
            return true;
        }

        /// <summary>
        /// Only localizes the texts. Enabling controls by rights happens later, in
        /// Formulaire_Agencer.
        /// </summary>
        private void Formulaire_Initiaiser()
        {
            Formulaire_Localiser();
        }


        /// <summary>
        /// Every editing control follows _blnDroitModification, so this must run after
        /// Formulaire_Configurer has set that flag.
        /// </summary>
        private void Formulaire_Agencer()
        {
            this.ts_btn_Ajouter_Machine.Enabled = this._blnDroitModification;
            this.ts_btn_Modifier_Famille.Enabled = this._blnDroitModification;
            this.ts_btn_Modifier_Machine.Enabled = this._blnDroitModification;
            this.ts_btn_Nouvelle_Famille.Enabled = this._blnDroitModification;
            this.ts_btn_Supprimer_Famille.Enabled = this._blnDroitModification;
            this.ts_btn_Supprimer_Machine.Enabled = this._blnDroitModification;
            f_Reglages_Actifs();
            f_Cadences_Actives();
            this.btn_Copier_Vers.Enabled = this._blnDroitModification;
            // Dragging between the two trees is allowed only in edit mode.
            this.trv_Machine_Disponibles.AllowDrop = this._blnDroitModification;
            this.trv_Machines_Compatibles.AllowDrop = this._blnDroitModification;
        }
        /// <summary>
        /// Setup-time controls are enabled by the user's rights. The formula box becomes read-only
        /// rather than disabled in consultation mode.
        /// </summary>
        private void f_Reglages_Actifs()
        {
            this.chk_Reglage_Impose.Enabled = this._blnDroitModification;
            this.rdo_Reglage_Imposer.Enabled = this._blnDroitModification;
            this.rdo_Reglage_1_Tech.Enabled = this._blnDroitModification;
            this.rdo_Reglage_2_Tech.Enabled = this._blnDroitModification;
            this.txt_Reglage_Impose.Enabled = this._blnDroitModification;
            this.txt_Expert_Reglage.ReadOnly = !this._blnDroitModification;
            // The expert formula controls show or hide by the registry switch
            // Active_Methodes_Calcul, whatever the user's rights.
            this.chk_Expert_Reglage.Visible = this._oPlanning.SysRegistre.Active_Methodes_Calcul;
            this.txt_Expert_Reglage.Visible = this._oPlanning.SysRegistre.Active_Methodes_Calcul;
        }

        /// <summary>
        /// Same rules as f_Reglages_Actifs, applied to the rate controls.
        /// </summary>
        private void f_Cadences_Actives()
        {

            this.chk_Cadence_Impose.Enabled = this._blnDroitModification;
            this.rdo_Cadence_Impose.Enabled = this._blnDroitModification;
            this.rdo_Cadence_Plage.Enabled = this._blnDroitModification;
            this.rdo_Cadence_Plage_1_Tech.Enabled = this._blnDroitModification;
            this.rdo_Cadence_Plage_2_Tech.Enabled = this._blnDroitModification;
            this.txt_Cadence_Impose.Enabled = this._blnDroitModification;
            this.txt_Expert_Cadence.ReadOnly = !this._blnDroitModification;
            this.chk_Expert_Cadence.Visible = this._oPlanning.SysRegistre.Active_Methodes_Calcul;
            this.txt_Expert_Cadence.Visible = this._oPlanning.SysRegistre.Active_Methodes_Calcul;
        }

        /// <summary>
        /// Escape calls Close, which passes through FormClosing and therefore saves rather than
        /// discards. base.OnKeyDown is never called, for Escape or any other key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Once Formulaire_Valider passes, a close saves through Formulaire_Enregistrer. Setting
        /// e.Cancel keeps the form open.
        /// </summary>
        private void frmMachinesCompatibles_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Formulaire_Valider())
            {
                this.Formulaire_Enregistrer();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is selected. Callers check for that with
        /// Trim().Length.
        /// </summary>
        private string GetCodeOperationSelection()
        {
            var strCodeOperation_Rtn = string.Empty;
            if (this.lst_Operation.SelectedItem != null)
                strCodeOperation_Rtn = ((cboItem)this.lst_Operation.SelectedItem).Valeur.ToString();
            return strCodeOperation_Rtn;
        }

        /// <summary>
        /// Charge la liste des opérations 
        /// </summary>
        private void f_Charger_Liste_Operation()
        {
            // This guard makes the loading a one-time step for the form instance.
            if (this.lst_Operation.Items.Count == 0)
            {
                // Rows come sorted by the ORDRE column, and CurrentRows leaves deleted rows out.
                // Each item shows LIB_ACTIVITE and carries COD_ACTIVITE as its value.
                foreach (var oActivite in (dsActivite0.ACTIVITERow[])this._oPlanning.dsActivite.ACTIVITE.Select("", this._oPlanning.dsActivite.ACTIVITE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
                {
                    // Reassigned on every pass with the same values. They name the cboItem members
                    // used for display and for the value.
                    this.lst_Operation.DisplayMember = "Affichage";
                    this.lst_Operation.ValueMember = "Valeur";
                    this.lst_Operation.Items.Add(new cboItem(oActivite.LIB_ACTIVITE, oActivite.COD_ACTIVITE));
                }
                // The first operation is selected by default, so GetCodeOperationSelection returns
                // a code as soon as the list has items.
                if (this.lst_Operation.Items.Count > 0) this.lst_Operation.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds one root per family record, tagged with its row. Under it goes one node per
        /// activity-resource record with the same family id, tagged with the resource record. Each
        /// family scans the whole activity-resource list, so 3 families and 20 records run the id
        /// test 60 times.
        /// </summary>
        private void f_Charger_Liste_Machines_Compatible()
        {
            TreeNode nodFamille;
            TreeNode nodMachine;
            claAppGestionRessource oRessource = null;
            this.trv_Machines_Compatibles.Nodes.Clear();
            this.trv_Machines_Compatibles.TreeViewNodeSorter = new RessourceNodeSorter();
            foreach (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow drwFamille in this._oclaActivite.ActiviteFamille.Enregistrements)
            {
                nodFamille = new TreeNode(drwFamille.LIB_ACTIVITE_FAMILLE_RESSOURCE);
                nodFamille.Tag = drwFamille;
                this.trv_Machines_Compatibles.Nodes.Add(nodFamille);
                foreach (dsActiviteRessource0.ACTIVITE_RESSOURCERow drwRessource in this._oclaActivite.ActiviteRessource.Enregistrements)
                {
                    if (drwRessource.ID_ACTIVITE_FAMILLE_RESSOURCE == drwFamille.ID_ACTIVITE_FAMILLE_RESSOURCE)
                    {
                        // A machine whose resource Factory cannot build is left out of the tree.
                        if (claAppGestionRessource.Factory(this._oPlanning, drwRessource.COD_RESSOURCE, ref oRessource))
                        {
                            nodMachine = new TreeNode(oRessource.Enregistrement.LIB_RESSOURCE);
                            nodMachine.Tag = oRessource.Enregistrement;
                            // Name holds the resource code. The Nodes.Find calls in
                            // Formulaire_Configurer and in the available tree depend on it.
                            nodMachine.Name = drwRessource.COD_RESSOURCE;
                            nodFamille.Nodes.Add(nodMachine);
                        }
                        // Reset so that the next Factory call starts from null.
                        oRessource = null;
                    }
                }

                // Each family is expanded so its machines show right away.
                nodFamille.Expand();
            }
            if (this.trv_Machines_Compatibles.Nodes.Count > 0)
                this.trv_Machines_Compatibles.SelectedNode = this.trv_Machines_Compatibles.Nodes[0];
            // Sort applies RessourceNodeSorter once all nodes are in place.
            this.trv_Machines_Compatibles.Sort();
        }

        /// <summary>
        /// Builds one root per resource group. Under each root go the machines whose unit of work
        /// matches the activity and which are not already in the compatible tree.
        /// </summary>
        private void f_Charger_Liste_Machines_Disponible()
        {
            string strTmp = string.Empty;
            TreeNode nodGroupe = null;
            TreeNode nodMachine;
            string strCodeGroupe = string.Empty;
            this.trv_Machine_Disponibles.Nodes.Clear();
            this.trv_Machine_Disponibles.TreeViewNodeSorter = new SectionRessourceNodeSorter();
            // The group table in dsRessource is cleared and refilled by a merge of
            // dsGroupeRessource before the group roots are built.
            this._oPlanning.dsRessource.GROUPE_RESSOURCE.Clear();
            this._oPlanning.dsRessource.GROUPE_RESSOURCE.Merge(this._oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);
            // Groups come in ORDRE order, each tagged with its row. After this loop, strCodeGroupe
            // and nodGroupe hold the last group, which is the starting point for the machine loop
            // below.
            foreach (var drwGroupe in (dsRessource0.GROUPE_RESSOURCERow[])this._oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", this._oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                strCodeGroupe = drwGroupe.COD_GROUPE_RESSOURCE;
                nodGroupe = new TreeNode(drwGroupe.LIB_GROUPE_RESSOURCE);
                nodGroupe.Tag = drwGroupe;
                this.trv_Machine_Disponibles.Nodes.Add(nodGroupe);
                nodGroupe.Expand();
            }

            // The filter keeps only resources whose unit of work equals the activity's.
            // SqlTools.PrepareString formats the code for the filter expression.
            strTmp = this._oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVREColumn.ColumnName + " = " + SqlTools.PrepareString(this._oclaActivite.Enregistrement.COD_UNITE_OEUVRE);

            // Sorted by resource code, not by group, so consecutive machines may belong to
            // different groups.
            dsRessource0.RESSOURCERow[] drwRessources = (dsRessource0.RESSOURCERow[])this._oPlanning.dsRessource.RESSOURCE.Select(strTmp, this._oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName, DataViewRowState.CurrentRows);
            foreach (var drwRessource in drwRessources)
            {
                // Groupe
                if (Operators.CompareString(strCodeGroupe, drwRessource.COD_GROUPE_RESSOURCE, true) != 0)
                {
                    // The group root is searched for again only when the group code differs from
                    // the previous one, compared case-insensitively. Take resources A (g1), B (g2)
                    // and C (g1) in code order, with g2 as the starting group: the search runs for
                    // A, B and C. Two consecutive resources of the same group share one search.
                    strCodeGroupe = drwRessource.COD_GROUPE_RESSOURCE;
                    foreach (TreeNode node in this.trv_Machine_Disponibles.Nodes)
                    {
                        // Exact type check on Tag. Every root built above is tagged with a group
                        // row.
                        if (node.Tag.GetType() == typeof(dsRessource0.GROUPE_RESSOURCERow))
                        {
                            if (Operators.CompareString(((dsRessource0.GROUPE_RESSOURCERow)node.Tag).COD_GROUPE_RESSOURCE, strCodeGroupe, true) == 0)
                            {
                                nodGroupe = node;
                                break;
                            }
                        }
                    }
                }

                // nodGroupe is null only when no group exists at all, and then no machine is
                // added.
                if (nodGroupe != null)
                {
                    nodMachine = new TreeNode(drwRessource.LIB_RESSOURCE);
                    nodMachine.Tag = drwRessource;
                    nodMachine.Name = drwRessource.COD_RESSOURCE;
                    // A machine already in the compatible tree is left out; the match is by node
                    // Name, at any depth. So a code never appears in both trees.
                    if (this.trv_Machines_Compatibles.Nodes.Find(drwRessource.COD_RESSOURCE, true).Length == 0) nodGroupe.Nodes.Add(nodMachine);
                }
            }
            // Expands every group so the machines show; then the first group is selected when one
            // exists.
            this.trv_Machine_Disponibles.ExpandAll();
            if (this.trv_Machine_Disponibles.Nodes.Count > 0)
                this.trv_Machine_Disponibles.SelectedNode = this.trv_Machine_Disponibles.Nodes[0];
        }

        /// <summary>
        /// Fills the read-only operation and unit-of-work fields. Nothing changes when the activity
        /// is not loaded. The unit fields keep their previous content when the unit of work cannot
        /// be loaded.
        /// </summary>
        private void f_Charger_Informations_Activite()
        {
            var oclaUniteOeuvre = new claAppGestionUniteOeuvre(this._oBag, this._oPlanning);
            if (this._oclaActivite.EstCharger)
            {
                this.txt_Operation.SetCode(this._oclaActivite.Enregistrement.COD_ACTIVITE);
                this.txt_Operation.SetLibelle(this._oclaActivite.Enregistrement.LIB_ACTIVITE);

                if (oclaUniteOeuvre.Charger(this._oclaActivite.Enregistrement.COD_UNITE_OEUVRE))
                {
                    this.txt_Unite_Oeuvre.SetCode(oclaUniteOeuvre.Enregistrement.COD_UNITE_OEUVRE);
                    this.txt_Unite_Oeuvre.SetLibelle(oclaUniteOeuvre.Enregistrement.LIB_UNITE_OEUVRE);
                    // Rate units read as the unit label plus " / h". For example, a unit labelled
                    // pièces gives "pièces / h" on both the default and the imposed rate.
                    this.txt_Cadence_Defaut.LabelUnite = oclaUniteOeuvre.Enregistrement.LIB_UNITE_OEUVRE + " / h";
                    this.txt_Cadence_Impose.LabelUnite = oclaUniteOeuvre.Enregistrement.LIB_UNITE_OEUVRE + " / h";
                }
            }
        }
        #endregion
    }
}
