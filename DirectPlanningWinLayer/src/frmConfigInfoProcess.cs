/*
 * Edits one process information record in a dialog: its number, its label and ten configurable
 * zones, each holding a label and a type. Formulaire_Configurer runs the steps in a fixed order:
 * localise, set up the zones, fill the controls from ClasseGestion.Enregistrement by mode (add,
 * duplicate or load), then let Formulaire_Agencer decide what is read-only. On save,
 * Formulaire_Saisie_Enregistrer confirms the save, validates through the management class, copies
 * the controls back into the record, applies data transformations for zones whose type changed,
 * saves, and refreshes the parent list. Several loops find the zones by the name "Zp_" + n, so the
 * controls must keep the names Zp_1 to Zp_10.
 */
#region

using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// The class is not partial, so members used here but not declared here (_oClassGestion,
    /// _oPlanning, _ModeSaisie, _FormulaireCharge, pan_Bas and the three buttons) come from
    /// frmAdvDetailRoot.
    /// </summary>
    public class frmConfigInfoProcess : frmAdvDetailRoot
    {
        private System.ComponentModel.IContainer components;
        internal CalreVo.Controls.VSTextBox txt_Lib;
        internal CalreVo.Controls.VSTextBox txt_Num;
        /// <summary>
        /// The ten zone fields are reached both directly and through Controls["Zp_" + n], which
        /// looks them up by their Name property. Renaming a control would make those lookups return
        /// null.
        /// </summary>
        internal ctlZoneParametrable Zp_10;
        internal ctlZoneParametrable Zp_9;
        internal ctlZoneParametrable Zp_8;
        internal ctlZoneParametrable Zp_7;
        internal ctlZoneParametrable Zp_6;
        internal ctlZoneParametrable Zp_5;
        internal ctlZoneParametrable Zp_4;
        internal ctlZoneParametrable Zp_3;
        internal ctlZoneParametrable Zp_2;
        internal ctlZoneParametrable Zp_1;

        /// <summary>
        /// Holds the column name of NUM_INFO_PROCESS. After a save it reads the saved number out of
        /// Enregistrement so the parent list can be refreshed on it. Only the parameterised
        /// constructor sets it.
        /// </summary>
        private string _strNomChampCode;

        /// <summary>
        /// Casts the base class's _oClassGestion. Null passes through as null, and any other type
        /// in that field throws InvalidCastException.
        /// </summary>
        public claAppGestionConfigInformationProcess ClasseGestion
        {
            get { return (claAppGestionConfigInformationProcess)_oClassGestion; }
        }

        /// Indique si le libellé d'info process peut apparaître comme modifié dans les listes où il figure.
        private bool _blnActualiseAffichage;

        System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        ///     Indique si le libellé d'info process peut apparaître comme modifié dans les listes concernées.
        /// </summary>
        public bool ActualiseAffichage => _blnActualiseAffichage;

        /// <summary>
        /// This constructor only builds the controls. It sets no management class and no column
        /// name, so the data methods need the other constructor.
        /// </summary>
        public frmConfigInfoProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor stores the bag, the planning and the parent list. The body then
        /// reads _oPlanning, so the base call must come first.
        /// </summary>
        public frmConfigInfoProcess(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning,
            frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            this.InitializeComponent();
            _strNomChampCode = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName;
            _oClassGestion = new claAppGestionConfigInformationProcess(_oBag, _oPlanning);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the ten zones gets the same handler as soon as it is created. The values set
        /// here are starting points that later steps replace: Element_Attache Tache becomes
        /// InformationProcess in Formulaire_Initialiser_Zones_Parametrables, txt_Num's maximum of
        /// 9999 becomes 999, and txt_Lib's 200 characters become 100 in Formulaire_Localiser.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigInfoProcess));
            this.txt_Lib = new CalreVo.Controls.VSTextBox();
            this.txt_Num = new CalreVo.Controls.VSTextBox();
            this.Zp_10 = new ctlZoneParametrable();
            this.Zp_10.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_9 = new ctlZoneParametrable();
            this.Zp_9.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_8 = new ctlZoneParametrable();
            this.Zp_8.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_7 = new ctlZoneParametrable();
            this.Zp_7.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_6 = new ctlZoneParametrable();
            this.Zp_6.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_5 = new ctlZoneParametrable();
            this.Zp_5.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_4 = new ctlZoneParametrable();
            this.Zp_4.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_3 = new ctlZoneParametrable();
            this.Zp_3.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_2 = new ctlZoneParametrable();
            this.Zp_2.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.Zp_1 = new ctlZoneParametrable();
            this.Zp_1.Controle_Donnees_ZoneParametrable += Zp_1_Controle_Donnees_ZoneParametrable;
            this.pan_Bas.SuspendLayout();
            this.SuspendLayout();
            //
            // btn_Annuler
            //
            this.btn_Annuler.Location = new System.Drawing.Point(951, 7);
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(816, 7);
            //
            // btn_Suivant
            //
            this.btn_Suivant.Location = new System.Drawing.Point(681, 7);
            //
            // pan_Bas
            //
            this.pan_Bas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.pan_Bas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_Bas.Location = new System.Drawing.Point(0, 340);
            this.pan_Bas.Size = new System.Drawing.Size(696, 36);
            this.pan_Bas.TabIndex = 12;
            //
            // txt_Lib
            //
            this.txt_Lib.Autoscaling = true;
            this.txt_Lib.BoxWidth = 220;
            this.txt_Lib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Lib.LabelText = "xxx";
            this.txt_Lib.Location = new System.Drawing.Point(12, 37);
            this.txt_Lib.MaxLength = 200;
            this.txt_Lib.MinValue = int.MinValue;
            this.txt_Lib.Name = "txt_Lib";
            this.txt_Lib.ShowTooltipOnText = true;
            this.txt_Lib.Size = new System.Drawing.Size(396, 20);
            this.txt_Lib.TabIndex = 1;
            this.txt_Lib.ToolTipLButton = "";
            this.txt_Lib.ToolTipRButton = "";
            this.txt_Lib.ToolTipRButton2 = "";
            //
            // txt_Num
            //
            this.txt_Num.Autoscaling = true;
            this.txt_Num.BoxDataType = CalreVo.Controls.eTextBoxDataType.Integer;
            this.txt_Num.BoxWidth = 50;
            this.txt_Num.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Num.LabelText = "xxx";
            this.txt_Num.Location = new System.Drawing.Point(12, 11);
            this.txt_Num.MaxLength = 50;
            this.txt_Num.MaxValue = 9999;
            this.txt_Num.MinValue = 1;
            this.txt_Num.Name = "txt_Num";
            this.txt_Num.ShowTooltipOnText = true;
            this.txt_Num.Size = new System.Drawing.Size(226, 20);
            this.txt_Num.TabIndex = 0;
            this.txt_Num.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Num.ToolTipLButton = "";
            this.txt_Num.ToolTipRButton = "";
            this.txt_Num.ToolTipRButton2 = "";
            //
            // Zp_10
            //
            this.Zp_10.ComboBoxWidth = 250;
            this.Zp_10.ComboWidth = 310;
            this.Zp_10.Element_Attache = eTypeElementSource.Tache;
            this.Zp_10.LabelTypeDeZone = "de Type";
            this.Zp_10.Location = new System.Drawing.Point(12, 295);
            this.Zp_10.Maxlength = 100;
            this.Zp_10.Name = "Zp_10";
            this.Zp_10.Numero_Donnee = 0;
            this.Zp_10.Numero_Zone = 10;
            this.Zp_10.Planning = null;
            this.Zp_10.ReadOnly = false;
            this.Zp_10.Size = new System.Drawing.Size(749, 26);
            this.Zp_10.TabIndex = 11;
            this.Zp_10.TextBoxWidth = 175;
            this.Zp_10.TextWidth = 347;
            this.Zp_10.Valeur_Initiale = "";
            //
            // Zp_9
            //
            this.Zp_9.ComboBoxWidth = 250;
            this.Zp_9.ComboWidth = 310;
            this.Zp_9.Element_Attache = eTypeElementSource.Tache;
            this.Zp_9.LabelTypeDeZone = "de Type";
            this.Zp_9.Location = new System.Drawing.Point(12, 271);
            this.Zp_9.Maxlength = 100;
            this.Zp_9.Name = "Zp_9";
            this.Zp_9.Numero_Donnee = 0;
            this.Zp_9.Numero_Zone = 9;
            this.Zp_9.Planning = null;
            this.Zp_9.ReadOnly = false;
            this.Zp_9.Size = new System.Drawing.Size(749, 26);
            this.Zp_9.TabIndex = 10;
            this.Zp_9.TextBoxWidth = 175;
            this.Zp_9.TextWidth = 347;
            this.Zp_9.Valeur_Initiale = "";
            //
            // Zp_8
            //
            this.Zp_8.ComboBoxWidth = 250;
            this.Zp_8.ComboWidth = 310;
            this.Zp_8.Element_Attache = eTypeElementSource.Tache;
            this.Zp_8.LabelTypeDeZone = "de Type";
            this.Zp_8.Location = new System.Drawing.Point(12, 247);
            this.Zp_8.Maxlength = 100;
            this.Zp_8.Name = "Zp_8";
            this.Zp_8.Numero_Donnee = 0;
            this.Zp_8.Numero_Zone = 8;
            this.Zp_8.Planning = null;
            this.Zp_8.ReadOnly = false;
            this.Zp_8.Size = new System.Drawing.Size(749, 26);
            this.Zp_8.TabIndex = 9;
            this.Zp_8.TextBoxWidth = 175;
            this.Zp_8.TextWidth = 347;
            this.Zp_8.Valeur_Initiale = "";
            //
            // Zp_7
            //
            this.Zp_7.ComboBoxWidth = 250;
            this.Zp_7.ComboWidth = 310;
            this.Zp_7.Element_Attache = eTypeElementSource.Tache;
            this.Zp_7.LabelTypeDeZone = "de Type";
            this.Zp_7.Location = new System.Drawing.Point(12, 223);
            this.Zp_7.Maxlength = 100;
            this.Zp_7.Name = "Zp_7";
            this.Zp_7.Numero_Donnee = 0;
            this.Zp_7.Numero_Zone = 7;
            this.Zp_7.Planning = null;
            this.Zp_7.ReadOnly = false;
            this.Zp_7.Size = new System.Drawing.Size(749, 26);
            this.Zp_7.TabIndex = 8;
            this.Zp_7.TextBoxWidth = 175;
            this.Zp_7.TextWidth = 347;
            this.Zp_7.Valeur_Initiale = "";
            //
            // Zp_6
            //
            this.Zp_6.ComboBoxWidth = 250;
            this.Zp_6.ComboWidth = 310;
            this.Zp_6.Element_Attache = eTypeElementSource.Tache;
            this.Zp_6.LabelTypeDeZone = "de Type";
            this.Zp_6.Location = new System.Drawing.Point(12, 199);
            this.Zp_6.Maxlength = 100;
            this.Zp_6.Name = "Zp_6";
            this.Zp_6.Numero_Donnee = 0;
            this.Zp_6.Numero_Zone = 6;
            this.Zp_6.Planning = null;
            this.Zp_6.ReadOnly = false;
            this.Zp_6.Size = new System.Drawing.Size(749, 26);
            this.Zp_6.TabIndex = 7;
            this.Zp_6.TextBoxWidth = 175;
            this.Zp_6.TextWidth = 347;
            this.Zp_6.Valeur_Initiale = "";
            //
            // Zp_5
            //
            this.Zp_5.ComboBoxWidth = 250;
            this.Zp_5.ComboWidth = 310;
            this.Zp_5.Element_Attache = eTypeElementSource.Tache;
            this.Zp_5.LabelTypeDeZone = "de Type";
            this.Zp_5.Location = new System.Drawing.Point(12, 174);
            this.Zp_5.Maxlength = 100;
            this.Zp_5.Name = "Zp_5";
            this.Zp_5.Numero_Donnee = 0;
            this.Zp_5.Numero_Zone = 5;
            this.Zp_5.Planning = null;
            this.Zp_5.ReadOnly = false;
            this.Zp_5.Size = new System.Drawing.Size(749, 26);
            this.Zp_5.TabIndex = 6;
            this.Zp_5.TextBoxWidth = 175;
            this.Zp_5.TextWidth = 347;
            this.Zp_5.Valeur_Initiale = "";
            //
            // Zp_4
            //
            this.Zp_4.ComboBoxWidth = 250;
            this.Zp_4.ComboWidth = 310;
            this.Zp_4.Element_Attache = eTypeElementSource.Tache;
            this.Zp_4.LabelTypeDeZone = "de Type";
            this.Zp_4.Location = new System.Drawing.Point(12, 150);
            this.Zp_4.Maxlength = 100;
            this.Zp_4.Name = "Zp_4";
            this.Zp_4.Numero_Donnee = 0;
            this.Zp_4.Numero_Zone = 4;
            this.Zp_4.Planning = null;
            this.Zp_4.ReadOnly = false;
            this.Zp_4.Size = new System.Drawing.Size(749, 26);
            this.Zp_4.TabIndex = 5;
            this.Zp_4.TextBoxWidth = 175;
            this.Zp_4.TextWidth = 347;
            this.Zp_4.Valeur_Initiale = "";
            //
            // Zp_3
            //
            this.Zp_3.ComboBoxWidth = 250;
            this.Zp_3.ComboWidth = 310;
            this.Zp_3.Element_Attache = eTypeElementSource.Tache;
            this.Zp_3.LabelTypeDeZone = "de Type";
            this.Zp_3.Location = new System.Drawing.Point(12, 126);
            this.Zp_3.Maxlength = 100;
            this.Zp_3.Name = "Zp_3";
            this.Zp_3.Numero_Donnee = 0;
            this.Zp_3.Numero_Zone = 3;
            this.Zp_3.Planning = null;
            this.Zp_3.ReadOnly = false;
            this.Zp_3.Size = new System.Drawing.Size(749, 26);
            this.Zp_3.TabIndex = 4;
            this.Zp_3.TextBoxWidth = 175;
            this.Zp_3.TextWidth = 347;
            this.Zp_3.Valeur_Initiale = "";
            //
            // Zp_2
            //
            this.Zp_2.ComboBoxWidth = 250;
            this.Zp_2.ComboWidth = 310;
            this.Zp_2.Element_Attache = eTypeElementSource.Tache;
            this.Zp_2.LabelTypeDeZone = "de Type";
            this.Zp_2.Location = new System.Drawing.Point(12, 102);
            this.Zp_2.Maxlength = 100;
            this.Zp_2.Name = "Zp_2";
            this.Zp_2.Numero_Donnee = 0;
            this.Zp_2.Numero_Zone = 2;
            this.Zp_2.Planning = null;
            this.Zp_2.ReadOnly = false;
            this.Zp_2.Size = new System.Drawing.Size(749, 26);
            this.Zp_2.TabIndex = 3;
            this.Zp_2.TextBoxWidth = 175;
            this.Zp_2.TextWidth = 347;
            this.Zp_2.Valeur_Initiale = "";
            //
            // Zp_1
            //
            this.Zp_1.ComboBoxWidth = 250;
            this.Zp_1.ComboWidth = 310;
            this.Zp_1.Element_Attache = eTypeElementSource.Tache;
            this.Zp_1.LabelTypeDeZone = "de Type";
            this.Zp_1.Location = new System.Drawing.Point(12, 77);
            this.Zp_1.Maxlength = 100;
            this.Zp_1.Name = "Zp_1";
            this.Zp_1.Numero_Donnee = 0;
            this.Zp_1.Numero_Zone = 1;
            this.Zp_1.Planning = null;
            this.Zp_1.ReadOnly = false;
            this.Zp_1.Size = new System.Drawing.Size(749, 26);
            this.Zp_1.TabIndex = 2;
            this.Zp_1.TextBoxWidth = 175;
            this.Zp_1.TextWidth = 347;
            this.Zp_1.Valeur_Initiale = "";
            //
            // frmConfigInfoProcess
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(696, 376);
            this.Controls.Add(this.Zp_10);
            this.Controls.Add(this.Zp_9);
            this.Controls.Add(this.Zp_8);
            this.Controls.Add(this.Zp_7);
            this.Controls.Add(this.Zp_6);
            this.Controls.Add(this.Zp_5);
            this.Controls.Add(this.Zp_4);
            this.Controls.Add(this.Zp_3);
            this.Controls.Add(this.Zp_2);
            this.Controls.Add(this.Zp_1);
            this.Controls.Add(this.txt_Lib);
            this.Controls.Add(this.txt_Num);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmConfigInfoProcess";
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.txt_Num, 0);
            this.Controls.SetChildIndex(this.txt_Lib, 0);
            this.Controls.SetChildIndex(this.Zp_1, 0);
            this.Controls.SetChildIndex(this.Zp_2, 0);
            this.Controls.SetChildIndex(this.Zp_3, 0);
            this.Controls.SetChildIndex(this.Zp_4, 0);
            this.Controls.SetChildIndex(this.Zp_5, 0);
            this.Controls.SetChildIndex(this.Zp_6, 0);
            this.Controls.SetChildIndex(this.Zp_7, 0);
            this.Controls.SetChildIndex(this.Zp_8, 0);
            this.Controls.SetChildIndex(this.Zp_9, 0);
            this.Controls.SetChildIndex(this.Zp_10, 0);
            this.pan_Bas.ResumeLayout(false);
            this.Disposed += new System.EventHandler(this.frmConfigInfoProcess_Disposed);
            this.Resize += new System.EventHandler(this.frmConfigInfoProcess_Resize);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Fetches each label by resource id, with the French text as fallback. %1 is replaced by
        /// the zone's Numero_Zone, so Zp_3 shows "Zone configurable 3".
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            txt_Num.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3624", "Numéro de process");
            txt_Lib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3625", "Nom de process");
            Zp_1.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_1.Numero_Zone.ToString());
            Zp_2.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_2.Numero_Zone.ToString());
            Zp_3.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_3.Numero_Zone.ToString());
            Zp_4.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_4.Numero_Zone.ToString());
            Zp_5.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_5.Numero_Zone.ToString());
            Zp_6.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_6.Numero_Zone.ToString());
            Zp_7.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_7.Numero_Zone.ToString());
            Zp_8.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_8.Numero_Zone.ToString());
            Zp_9.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_9.Numero_Zone.ToString());
            Zp_10.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1",
                Zp_10.Numero_Zone.ToString());

            // Runs after InitializeComponent, so these limits win. Numbers are accepted from 1 to
            // 999 and labels up to 100 characters.
            txt_Num.MaxValue = 999;
            txt_Lib.MaxLength = 100;
        }

        /// <summary>
        /// The order matters. The zones must be set up by Controle_Initialiser before the fill
        /// methods assign their TypeDeZone. Formulaire_Agencer runs last so its read-only choices
        /// override the ones the fill methods set. Every mode other than Ajout and Duplication
        /// loads the record, Consultation and Modification included.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_Num_Info_Process = 0)
        {
            base.Formulaire_Configurer(p_Mode, p_Num_Info_Process);
            Formulaire_Localiser();
            Formulaire_Initialiser_Zones_Parametrables();

            //--- Remplissage des données.
            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                // Duplication takes the source number as a string, while loading passes it boxed
                // as an int.
                Formulaire_Saisie_Dupliquer(p_Num_Info_Process.ToString());
            }
            else
            {
                Formulaire_Saisie_Charger(p_Num_Info_Process);
            }

            Formulaire_Agencer();
            _FormulaireCharge = true;
            // The fill methods focus txt_Lib, but this final step moves focus to the number box
            // whenever it can take it.
            if (txt_Num.CanFocus) ActiveControl = txt_Num;
            return true;
        }


        /// <summary>
        /// The number is editable in add and duplicate mode. In modification it is editable only if
        /// the management class allows it, and in every other mode it is locked.
        /// </summary>
        protected override void Formulaire_Agencer()
        {
            // Numéro
            if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication)
                txt_Num.ReadOnly = false;
            else if (_ModeSaisie == eModeSaisie.Modification)
                txt_Num.ReadOnly = !ClasseGestion.EstNumeroModifiable();
            else
                txt_Num.ReadOnly = true;


            // Zones configurables
            for (int index = 1; index <= 10; index++)
            {
                // A missing child name gives null, and the cast lets null through, so the null
                // check skips that zone instead of throwing.
                var Zp_ = (ctlZoneParametrable)Controls["Zp_" + index.ToString()];
                if (Zp_ != null)
                    Zp_.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;
            }


            // The label is switched to read-only only in Consultation. Other modes leave its
            // ReadOnly as it already was.
            if (_ModeSaisie == eModeSaisie.Consultation)
                // Libellé
                txt_Lib.ReadOnly = true;
        }


        /// <summary>
        /// Cancels any pending change, then creates a new record. If Ajouter fails the form closes
        /// at once.
        /// </summary>
        protected override void Formulaire_Saisie_Initialiser()
        {
            //--- Remplissage des données.
            _oClassGestion.Annuler();
            if (!ClasseGestion.Ajouter()) { Close(); return; }

            // The number box starts with the number of the new record. InfoProcess_Row_Modifie
            // treats a non-blank number as a change, so a new record normally counts as modified.
            txt_Num.BoxText = ClasseGestion.Enregistrement.NUM_INFO_PROCESS.ToString();
            txt_Lib.BoxText = "";
            txt_Num.ReadOnly = false;

            Zp_1.Text = "";
            Zp_1.Valeur_Initiale = "";
            Zp_2.Text = "";
            Zp_2.Valeur_Initiale = "";
            Zp_3.Text = "";
            Zp_3.Valeur_Initiale = "";
            Zp_4.Text = "";
            Zp_4.Valeur_Initiale = "";
            Zp_5.Text = "";
            Zp_5.Valeur_Initiale = "";
            Zp_6.Text = "";
            Zp_6.Valeur_Initiale = "";
            Zp_7.Text = "";
            Zp_7.Valeur_Initiale = "";
            Zp_8.Text = "";
            Zp_8.Valeur_Initiale = "";
            Zp_9.Text = "";
            Zp_9.Valeur_Initiale = "";
            Zp_10.Text = "";
            Zp_10.Valeur_Initiale = "";

            // New zones start blank, each with type TypeD_Materiel.
            Zp_1.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_2.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_3.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_4.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_5.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_6.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_7.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_8.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_9.TypeDeZone = eNumTypeZone.TypeD_Materiel;
            Zp_10.TypeDeZone = eNumTypeZone.TypeD_Materiel;

            // The title nests the translated "Information process" into the "Création : %1"
            // pattern.
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1",
                _oBag.Local.GetText(Asy.Id_Res, "_#3626", "Information process"));
            // Formulaire_Configurer runs Formulaire_Agencer again after this method returns, so
            // the read-only state set here is not final.
            Formulaire_Agencer();

            //--- Réglage du focus.
            txt_Lib.Focus();
        }

        /// <summary>
        /// Cancels and unloads the current record before duplicating. If Dupliquer fails or yields
        /// no record, the method returns and the controls keep their previous content.
        /// </summary>
        protected override void Formulaire_Saisie_Dupliquer(string p_Num_Info_Process)
        {
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();

            if (!ClasseGestion.Dupliquer(p_Num_Info_Process)) return;

            if (ClasseGestion.Enregistrement is null) return;

            Formulaire_Agencer();
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#3627", "Configuration d'une information process");

            txt_Num.BoxText = ClasseGestion.Enregistrement.NUM_INFO_PROCESS.ToString();
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LABEL_INFO_PROCESS;
            // This lock does not last. Formulaire_Configurer then calls Formulaire_Agencer, which
            // makes the number editable again in Duplication mode.
            txt_Num.ReadOnly = true;

            Zp_1.Text = ClasseGestion.Enregistrement.LABEL_PARAM_1;
            Zp_2.Text = ClasseGestion.Enregistrement.LABEL_PARAM_2;
            Zp_3.Text = ClasseGestion.Enregistrement.LABEL_PARAM_3;
            Zp_4.Text = ClasseGestion.Enregistrement.LABEL_PARAM_4;
            Zp_5.Text = ClasseGestion.Enregistrement.LABEL_PARAM_5;
            Zp_6.Text = ClasseGestion.Enregistrement.LABEL_PARAM_6;
            Zp_7.Text = ClasseGestion.Enregistrement.LABEL_PARAM_7;
            Zp_8.Text = ClasseGestion.Enregistrement.LABEL_PARAM_8;
            Zp_9.Text = ClasseGestion.Enregistrement.LABEL_PARAM_9;
            Zp_10.Text = ClasseGestion.Enregistrement.LABEL_PARAM_10;


            Zp_1.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_1;
            Zp_2.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_2;
            Zp_3.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_3;
            Zp_4.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_4;
            Zp_5.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_5;
            Zp_6.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_6;
            Zp_7.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_7;
            Zp_8.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_8;
            Zp_9.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_9;
            Zp_10.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_10;

            // Each stored short is cast to the enum unchecked, so a number with no matching enum
            // member still becomes the zone's type.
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


            //--- Réglage du focus.
            txt_Lib.Focus();
        }


        /// <summary>
        /// The (int) cast unboxes p_Num_Info_Process, so the object must hold a boxed int. A boxed
        /// short or a string would throw InvalidCastException.
        /// </summary>
        public override void Formulaire_Saisie_Charger(object p_Num_Info_Process)
        {
            if (_oClassGestion is not null)
            {
                _oClassGestion.Annuler();
                _oClassGestion.Decharger();
            }

            claAppGestionConfigInformationProcess NVClasseGestion = ClasseGestion;
            // Factory receives the current management class by ref and may replace it. Only after
            // it succeeds is the result stored back into _oClassGestion.
            if (!claAppGestionConfigInformationProcess.Factory(_oPlanning, (int)p_Num_Info_Process, ref NVClasseGestion, false))
                return;
            _oClassGestion = NVClasseGestion;

            // A successful Factory can still leave no record. In that case the controls are left
            // untouched.
            if (ClasseGestion.Enregistrement is null) return;

            Formulaire_Agencer();
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#3627", "Configuration d'une information process");

            txt_Num.BoxText = ClasseGestion.Enregistrement.NUM_INFO_PROCESS.ToString();
            txt_Lib.BoxText = ClasseGestion.Enregistrement.LABEL_INFO_PROCESS;
            // Formulaire_Agencer runs again afterwards and recomputes this. In Modification the
            // number becomes editable if EstNumeroModifiable returns true.
            txt_Num.ReadOnly = true;

            Zp_1.Text = ClasseGestion.Enregistrement.LABEL_PARAM_1;
            Zp_2.Text = ClasseGestion.Enregistrement.LABEL_PARAM_2;
            Zp_3.Text = ClasseGestion.Enregistrement.LABEL_PARAM_3;
            Zp_4.Text = ClasseGestion.Enregistrement.LABEL_PARAM_4;
            Zp_5.Text = ClasseGestion.Enregistrement.LABEL_PARAM_5;
            Zp_6.Text = ClasseGestion.Enregistrement.LABEL_PARAM_6;
            Zp_7.Text = ClasseGestion.Enregistrement.LABEL_PARAM_7;
            Zp_8.Text = ClasseGestion.Enregistrement.LABEL_PARAM_8;
            Zp_9.Text = ClasseGestion.Enregistrement.LABEL_PARAM_9;
            Zp_10.Text = ClasseGestion.Enregistrement.LABEL_PARAM_10;

            // Valeur_Initiale gets the same loaded label as Text, so each zone holds its starting
            // value alongside the editable one.
            Zp_1.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_1;
            Zp_2.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_2;
            Zp_3.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_3;
            Zp_4.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_4;
            Zp_5.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_5;
            Zp_6.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_6;
            Zp_7.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_7;
            Zp_8.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_8;
            Zp_9.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_9;
            Zp_10.Valeur_Initiale = ClasseGestion.Enregistrement.LABEL_PARAM_10;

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


            //--- Réglage du focus.
            txt_Lib.Focus();
        }


        /// <summary>
        /// In Ajout mode with confirmation, the form returns OK without saving if neither the
        /// number nor the label is filled in. Otherwise it asks Yes/No/Cancel, always in Ajout and
        /// only on a detected change in the other modes. No returns OK without saving and Cancel
        /// returns Cancel. With p_Confirmer false the record is saved even if unchanged.
        /// </summary>
        protected override DialogResult Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            //--- Evaluation de la nécessité d'enregistrer sur changements dans le formulaire.
            if (_ModeSaisie == eModeSaisie.Ajout)
            {
                txt_Lib.Validate();
                // Example: a new record prefilled with number 5 has a non-blank number, so it
                // counts as modified and the question is asked.
                if (p_Confirmer && !InfoProcess_Row_Modifie()) return DialogResult.OK;
            }

            if (p_Confirmer && (_ModeSaisie == eModeSaisie.Ajout || InfoProcess_Row_Modifie()))
            {
                string strTitre, strMessage;
                DialogResult dlgResult;

                strMessage = _oLocal.GetText(Asy.Id_Res, "_#1560",
                    "Voulez-vous enregistrer les modifications apportées ?");
                strTitre = Text;
                dlgResult = MessageBox.Show(this, strMessage, strTitre, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (dlgResult == DialogResult.No) return DialogResult.OK;
                if (dlgResult == DialogResult.Cancel) return DialogResult.Cancel;
            }

            UseWaitCursor = true;
            Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor be drawn before the blocking validation and save.
            // Every exit below sets the cursor back.
            Application.DoEvents();

            string strMess = string.Empty;
            // Formulaire_Saisie_Valider has already shown its own message and moved focus, so the
            // method only returns Cancel.
            if (!Formulaire_Saisie_Valider(ref strMess))
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
                return DialogResult.Cancel;
            }

            // The control values must be written into the record before Enregistrer, which saves
            // the record's contents.
            InfoProcess_Modifier_Row();

            // On failure the method shows the management class's last message on its own line,
            // cancels the pending changes, and keeps the form open by returning Cancel.
            if (!_oClassGestion.Enregistrer())
            {
                Cursor = Cursors.Default;
                this.UseWaitCursor = false;
                strMess = _oBag.Local.GetText(Asy.Id_Res, "_#0533",
                    "Erreur lors de l'enregistrement des données  : %1",
                    Environment.NewLine + _oClassGestion.Dernier_Message);
                string strCaption = _oBag.Local.GetText(Asy.Id_Res, "_#0534", "Enregistrement des informations");
                MessageBox.Show(this, strMess, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oClassGestion.Annuler();
                return DialogResult.Cancel;
            }

            _SaisieEnregistree = true;
            // The parent list is refreshed on the number now stored in the record. That may be a
            // new number if the user changed it.
            if (_frmListeParent is not null)
                _frmListeParent.Formulaire_Raffraichir_Liste(_oClassGestion.Enregistrement[_strNomChampCode]);

            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
            return DialogResult.OK;
        }


        /// <summary>
        /// Message events of the management class are switched off during InputsValidation, and
        /// this form shows Dernier_Message itself. Both paths switch the events back on.
        /// </summary>
        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            //--- Vérification des données par l'application.
            ClasseGestion.Active_Evenement_Message = false;
            var ID = txt_Num.GetIntegerValue();
            var LibAff = txt_Lib.BoxText;
            var FocusSurBoite = -1;
            bool Ok;

            Ok = ClasseGestion.InputsValidation(ID, LibAff, ref FocusSurBoite);
            if (!Ok)
            {
                //--- Affiche les messages activés.
                ClasseGestion.Active_Evenement_Message = true;
                MessageBox.Show(this, ClasseGestion.Dernier_Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // InputsValidation reports the faulty box: 1 for the number, 2 for the label. The
                // initial -1, or any other value, leaves focus where it is.
                switch (FocusSurBoite)
                {
                    case 1: // Focus sur txt_Num
                        txt_Num.Focus();
                        break;
                    case 2: // Focus sur txt_Lib
                        txt_Lib.Focus();
                        break;
                }

                return false;
            }

            //--- Affiche les messages activés.
            ClasseGestion.Active_Evenement_Message = true;

            return true;
        }


        //--- Quand on vient de fermer le formulaire.
        private void frmConfigInfoProcess_Disposed(object sender, EventArgs e)
        {
            // These references are cleared, but _oClassGestion is not. It stays available for the
            // cancel, unload and dispose steps below.
            _oBag = null;
            _oPlanning = null;
            _frmListeParent = null;
            _oLocal = null;

            if (_oClassGestion is not null)
            {
                _oClassGestion.Annuler();
                _oClassGestion.Decharger();
            }

            // The management class is disposed only if its runtime type implements IDisposable.
            if (_oClassGestion is IDisposable) ((IDisposable)_oClassGestion).Dispose();
        }


        //--- Mets à jour les valeurs de DPPlanning
        private void InfoProcess_Modifier_Row()
        {
            // Validate commits any text still being typed before the values are read.
            txt_Num.Validate();
            txt_Lib.Validate();
            // Convert.ToInt16 throws OverflowException above 32767. The 1 to 999 range set in
            // Formulaire_Localiser keeps entered numbers well below that.
            ClasseGestion.Enregistrement.NUM_INFO_PROCESS = Convert.ToInt16(txt_Num.GetIntegerValue());
            ClasseGestion.Enregistrement.LABEL_INFO_PROCESS = txt_Lib.BoxText;

            ClasseGestion.Enregistrement.LABEL_PARAM_1 = Zp_1.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_2 = Zp_2.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_3 = Zp_3.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_4 = Zp_4.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_5 = Zp_5.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_6 = Zp_6.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_7 = Zp_7.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_8 = Zp_8.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_9 = Zp_9.Text;
            ClasseGestion.Enregistrement.LABEL_PARAM_10 = Zp_10.Text;

            //--- Valider les zones paramétrables.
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


            //--- Effectuer les transormations sur les données (de types) dans DPPlanning
            for (int i = 1; i <= 10; i++)
            {
                // Zones are looked up by name, so the loop follows the order Zp_1 to Zp_10. A new
                // record has no task data to transform, so the transformation is skipped and only
                // the type is stored.
                var Zp_ = (ctlZoneParametrable)Controls["Zp_" + i.ToString()];

                //--- Ne rien faire si l'enregistrement est nouveau.
                if (!ClasseGestion.EstNouveau)
                    //--- Appliquer les transormations sur les données (de types) dans DPPlanning
                    f_Transformer_ZP(i, (int)Zp_.TypeDeZone,
                        Zp_.TransformationZoneParametrable(ClasseGestion.Enregistrement.get_TYPE_PARAM(i)));
                // The old type is read by get_TYPE_PARAM inside the call above before this line
                // overwrites it. Swapping the two steps would compare the new type with itself.
                ClasseGestion.Enregistrement.set_TYPE_PARAM(i, (short)Zp_.TypeDeZone);
            }
        }


        /// <summary>
        ///     Applique la transformation des données paramétrables (dans l'enregistrement courant).
        /// </summary>
        /// <param name="p_num_Zone">Numéro de la zone paramétrable</param>
        /// <param name="p_Type_Zone">Nouveau type de la zone</param>
        /// <param name="p_transformation">Transformation à appliquer</param>
        private void f_Transformer_ZP(int p_num_Zone, int p_Type_Zone,
            ctlZoneParametrable.eActionTransformation p_transformation)
        {
            // Only RAZ and REMPLIR_REFERENCE act on data. NE_PAS_HARMONISER, and any value not
            // listed, leaves everything unchanged.
            switch (p_transformation)
            {
                case ctlZoneParametrable.eActionTransformation.L_NE_PAS_HARMONISER:
                    //--- Ne rien faire.
                    break;
                // Clears the data stored under zone p_num_Zone for this process information,
                // through the management class.
                case ctlZoneParametrable.eActionTransformation.L_RAZ_COMPLETE:
                    //--- RAZ des données de taches
                    ClasseGestion.RAZ_ZoneParametrable_Donnees(p_num_Zone);
                    break;
                // The data number comes from the zone's new type, so reference entries are created
                // under the new type.
                case ctlZoneParametrable.eActionTransformation.L_REMPLIR_REFERENCE:
                    //--- Création des données de tâches "génériques"
                    int NumDonnee = claDataZoneParametrable.GetNumDonnee(p_Type_Zone);

                    claAppGestionDonneeReference donneeReferenceVsTache = new(_oBag, _oPlanning);

                    dsTache1.TACHE_INFO_PROCESSDataTable tb = _oPlanning.dsTache.TACHE_INFO_PROCESS;
                    var strChampNumProcess = _oPlanning.dsTache.TACHE_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName;
                    var strSelect = " = ";
                    // The filter uses the record's number, which InfoProcess_Modifier_Row has
                    // already set from txt_Num. With number 12 the filter reads "NUM_INFO_PROCESS
                    // = 12". CurrentRows leaves out deleted rows.
                    dsTache1.TACHE_INFO_PROCESSRow[] dr = (dsTache1.TACHE_INFO_PROCESSRow[])tb.Select(strChampNumProcess + strSelect + ClasseGestion.Enregistrement.NUM_INFO_PROCESS.ToString(), "", DataViewRowState.CurrentRows);
                    for (int k = 0, loopTo = dr.Length - 1; k <= loopTo; k++)
                    {
                        var drElement = dr[k];
                        // Each matching task row adds its value for this zone as reference data,
                        // unless an entry with that value already exists. Several tasks with the
                        // same value therefore give a single entry.
                        donneeReferenceVsTache.Ajouter_Si_n_existe_Pas(NumDonnee, drElement.get_DONNEE_PARAM(p_num_Zone));
                    }
                    break;
            }
        }


        /// <summary>
        ///     Evalue si des champs ont été modifiés par rapport à l'enregistrement initial.
        /// </summary>
        /// <returns></returns>
        private bool InfoProcess_Row_Modifie()
        {
            // In Ajout mode only a non-blank number or label counts as a change, and the zones are
            // not looked at. In the other modes the number, the label, then each zone's type and
            // label are compared with the stored values, and the first difference ends the search.
            txt_Num.Validate();
            txt_Lib.Validate();
            if (_ModeSaisie == eModeSaisie.Ajout)
            {
                if (txt_Num.BoxText.Trim().Length > 0) return true;
                if (txt_Lib.BoxText.Trim().Length > 0) return true;
            }
            else
            {
                // Any difference found here sets _blnActualiseAffichage. Nothing in this file sets
                // it back to false.
                if (ClasseGestion.Enregistrement.NUM_INFO_PROCESS != txt_Num.GetIntegerValue())
                {
                    _blnActualiseAffichage = true;
                    return true;
                }

                // The comparison is culture-aware and ignores case, kana type and width, so
                // "Presse" and "PRESSE" count as the same. A null label on either side is compared
                // as an empty string.
                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(
                        ClasseGestion.Enregistrement.LABEL_INFO_PROCESS ?? "",
                        txt_Lib.BoxText ?? "",
                        System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                {
                    _blnActualiseAffichage = true;
                    return true;
                }


                for (short i = 1; i <= 10; i++)
                {
                    // The stored type and label come from ClasseGestion getters, indexed 1 to 10
                    // like the zone names.
                    if (ClasseGestion.get_Type_Parametre(i) != ((ctlZoneParametrable)Controls["Zp_" + i.ToString()]).TypeDeZone)
                    {
                        _blnActualiseAffichage = true;
                        return true;
                    }

                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.get_Libelle_Param(i) ?? "", ((ctlZoneParametrable)Controls["Zp_" + i.ToString()]).Text ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
                    {
                        _blnActualiseAffichage = true;
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        ///     Initialise les zones paramétrables de cet écran.
        /// </summary>
        public void Formulaire_Initialiser_Zones_Parametrables()
        {
            // Each zone gets the bag and the planning before any value is assigned.
            // Element_Attache then replaces the Tache value set in InitializeComponent.
            Zp_1.Controle_Initialiser(_oBag, _oPlanning);
            Zp_2.Controle_Initialiser(_oBag, _oPlanning);
            Zp_3.Controle_Initialiser(_oBag, _oPlanning);
            Zp_4.Controle_Initialiser(_oBag, _oPlanning);
            Zp_5.Controle_Initialiser(_oBag, _oPlanning);
            Zp_6.Controle_Initialiser(_oBag, _oPlanning);
            Zp_7.Controle_Initialiser(_oBag, _oPlanning);
            Zp_8.Controle_Initialiser(_oBag, _oPlanning);
            Zp_9.Controle_Initialiser(_oBag, _oPlanning);
            Zp_10.Controle_Initialiser(_oBag, _oPlanning);

            Zp_1.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_2.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_3.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_4.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_5.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_6.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_7.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_8.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_9.Element_Attache = eTypeElementSource.InformationProcess;
            Zp_10.Element_Attache = eTypeElementSource.InformationProcess;
        }


        /// <summary>
        /// All ten zones share this handler. It attaches the zone that raised the event and the
        /// record's current number to the event arguments before deciding whether to cancel.
        /// </summary>
        private void Zp_1_Controle_Donnees_ZoneParametrable(ref object sender, int p_Numero_Zone, ref EventConfigConfirmation e)
        {
            e.Objet = sender;
            e.Numero = ClasseGestion.Enregistrement.NUM_INFO_PROCESS;
            f_Confirmation_ZoneParametrable_Necessaire(ref e);
        }


        private void f_Confirmation_ZoneParametrable_Necessaire(ref EventConfigConfirmation e)
        {
            // Acts only when the sender is a zone and the confirmation type is tcZoneParametrable.
            // Otherwise e.Cancel keeps whatever value it already had.
            if (e.Objet is ctlZoneParametrable && e.TypeConfirmation == eTypeConfirmation.tcZoneParametrable)
                e.Cancel = f_Controle_Donnee_Zone_Parametrable_Vide(e.Numero, ((ctlZoneParametrable)e.Objet).Numero_Zone);
        }


        /// <summary>
        ///     Indique si une zone paramétrable de l'information process a des contenus
        /// </summary>
        /// <param name="p_Num_InfoProcess">Numéro de l'information process</param>
        /// <param name="p_Num_Zone">Numéro de la zone paramétrable</param>
        /// <returns></returns>
        private bool f_Controle_Donnee_Zone_Parametrable_Vide(int p_Num_InfoProcess, int p_Num_Zone)
        {
            //--- S'il n'y a aucune tâche utilisant une donnée paramétrable, on autorise à changer le type.
            if (!_oPlanning.dsTache.TACHE_INFO_PROCESS.ZoneParametrableVide(p_Num_InfoProcess, p_Num_Zone)) 
                return false;
            // Reached only when ZoneParametrableVide returned true for that process number and
            // zone, so the result is that call's result, which becomes e.Cancel.
            return true;
        }


        /// <summary>
        /// Keeps the three buttons right-aligned when the form is resized. Annuler sits 26 px from
        /// the form's right edge, and OK and Suivant each sit 8 px to the left of the next button.
        /// Example with a form 712 wide and buttons 75 wide: Annuler at 611, OK at 528, Suivant at
        /// 445.
        /// </summary>
        private void frmConfigInfoProcess_Resize(object sender, EventArgs e)
        {
            btn_Annuler.Left = Width - btn_Annuler.Width - 26;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 8;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 8;
        }
    }
}
