/*
 * Shows one search-criterion row that switches between an inactive state and an active state.
 * Inactive shows an add icon and the "add" label. Active shows a remove icon, the filter box and
 * the current-task button. Clicking the icon or label toggles the state and asks the host either
 * to open the field picker or to delete the criterion. The filter box buttons and the current-task
 * button only raise events, and the host does the actual work. The value lives in FilterBox.Value,
 * and Filtre_Changement fires when Validated finds it differs from the last recorded value.
 * ToString joins number, label, criterion and value with a separator.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class ctlCritere_Localisateur : UserControl
    {
        /// <summary>
        /// Field separator for ToString; it differs from the one sCritereLocalisateur uses inside
        /// its own text.
        /// </summary>
        const string strSeparateur = "<!<>!>";

        string _strLabel; // ==> label of the criteria
        sCritereLocalisateur _oCritere;
        short _shtNumero;

        /// <summary>
        /// While true, chk_Actif_CheckedChanged returns at once; the Actif setter and that handler
        /// set it around their work.
        /// </summary>
        bool _blnSuspendTraitement;
        bool _blnActif;

        ToolTip _toolTip;
        /// <summary>
        /// Last value known to the control, updated by f_set_Valeur and FilterBox_Validated. It
        /// lets Validated tell user edits from values set in code.
        /// </summary>
        object _oldValue;

        public ctlCritere_Localisateur()
        {
            InitializeComponent();
            _strLabel = string.Empty;
            _shtNumero = 0;
            // Every row starts inactive, with the add icon and label visible and the filter box
            // and button hidden.
            f_ChangeStatutActif(false);
            _toolTip = new ToolTip();
            _oldValue = null;
        }

        public delegate void Filtre_ChangementEventHandler(object sender, EventArgs e);

        public delegate void Filtre_Get_Information_Tache_CouranteEventHandler(object sender, EventArgs e);

        public event Filtre_Ouvrir_Picker_ValeurEventHandler Filtre_Ouvrir_Picker_Valeur;

        public delegate void Filtre_Ouvrir_Picker_ChampEventHandler(object sender, EventArgs e);

        public event Filtre_Ouvrir_Picker_ChampEventHandler Filtre_Ouvrir_Picker_Champ;

        public delegate void Filtre_Ouvrir_Picker_ValeurEventHandler(object sender, EventArgs e);

        public delegate void Filtre_RAZEventHandler(object sender, EventArgs e);

        public event Filtre_RAZEventHandler Filtre_RAZ;

        public event Filtre_ChangementEventHandler Filtre_Changement;

        public event Filtre_Get_Information_Tache_CouranteEventHandler Filtre_Get_Information_Tache_Courante;

        public delegate void Filtre_SupprimeEventHandler(object sender, EventArgs e);

        public event Filtre_SupprimeEventHandler Filtre_Supprime;

        public string Label { get { return _strLabel; } set { _strLabel = value; } }
        public sCritereLocalisateur Critere { get { return _oCritere; } set { _oCritere = value; } }

        /// <summary>
        /// Reads and writes go straight to FilterBox.Value through f_get_Valeur and f_set_Valeur.
        /// </summary>
        public object Valeur {

            get {
                return f_get_Valeur();
            }
            set {
                f_set_Valeur(value);
            }
        }


        public short Numero { get { return _shtNumero; } set { _shtNumero = value; } }

        public string FormatDateSQL
        {
            get => FilterBox.SQLDateFormat;
            set => FilterBox.SQLDateFormat = value;
        }

        public eFilterTextBoxColumnType ColumnType
        {
            get => FilterBox.ColumnType;
            set => FilterBox.ColumnType = value;
        }

        public int SelectionStart
        {
            get => FilterBox.SelectionStart;
            set => FilterBox.SelectionStart = value;
        }

        public string Texte
        {
            get => FilterBox.LabelText;
            set => FilterBox.LabelText = value;
        }

        public bool LbtnVisible
        {
            get => FilterBox.LbtnVisible;
            set => FilterBox.LbtnVisible = value;
        }

        public bool RbtnVisible
        {
            get => FilterBox.RbtnVisible;
            set => FilterBox.RbtnVisible = value;
        }

        public bool Actif
        {
            get => _blnActif;
            // Changes only the visuals and flag, without the picker or delete events that a user
            // click raises.
            set { _blnSuspendTraitement = true; f_ChangeStatutActif(value);  _blnSuspendTraitement = false; }
        }


        public string Texte_Ajouter { get { return lbl_Ajouter.Text; } set { lbl_Ajouter.Text = value; } }
        public string Texte_Bouton { set { btn_Tache_Courante.Text = value; } }
        public string Texte_Bouton_Tip { set { _toolTip.SetToolTip(btn_Tache_Courante, value); } }
        public override string ToString()
        {
            // Produces number, label, criterion and value, each followed by the separator, so the
            // text ends with one. The number uses invariant culture, and a null value becomes
            // empty. Critere must be set, because its ToString is called directly.
            return $"{string.Empty}{_shtNumero.ToString(CultureInfo.InvariantCulture)}{strSeparateur}{_strLabel}{strSeparateur}{_oCritere.ToString()}{strSeparateur}{f_get_Valeur()?.ToString()}{strSeparateur}";
        }

        public bool Parse(string p_strFrom)
        {
            return true;
        }
        public void ActiveBoutonTache(bool p_Actif)
        {
            btn_Tache_Courante.Enabled = p_Actif;
        }
        void f_Action_Click_Change_Statut()
        {
            // Flips the state first, so event handlers read the new Actif value.
            f_ChangeStatutActif(!_blnActif);

            // Becoming active asks the host to pick a field, and becoming inactive asks it to
            // remove the criterion.
            if (_blnActif)
                Filtre_Ouvrir_Picker_Champ?.Invoke(this, EventArgs.Empty);
            else
                Filtre_Supprime?.Invoke(this, EventArgs.Empty);
        }

        void f_ChangeStatutActif(bool p_blnActif)
        {
            _blnActif = p_blnActif;

            if (!p_blnActif)
                pic_Action.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Ajout_Rond;
            else
                pic_Action.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Supprimer_Rond;

            // The filter box and the add label are never visible together.
            FilterBox.Visible = p_blnActif;
            btn_Tache_Courante.Visible = p_blnActif;
            lbl_Ajouter.Visible = !p_blnActif;

        }

        private object f_get_Valeur()
        {
            // FilterBox.Value is returned as stored, whatever its type.
            return FilterBox.Value;
        }

        private void f_set_Valeur(object p_oValue)
        {            
            // Null is stored as an empty string, so this path never passes null to the filter box.
            if (p_oValue != null)
            {
                FilterBox.Value = p_oValue;
            }
            else
            {
                FilterBox.Value = string.Empty;
            }
            // Recording the value here stops the next Validated from reporting a value set in code
            // as a user change.
            _oldValue = FilterBox.Value;

        }



        /// <summary>
        /// The right button asks the host for the value picker, and the left button for the field
        /// picker.
        /// </summary>
        private void VsFilterTextBox1_RightButtonClick(object sender, EventArgs e)
        {
            Filtre_Ouvrir_Picker_Valeur?.Invoke(this, EventArgs.Empty);
        }

        private void VsFilterTextBox1_LeftButtonClick(object sender, EventArgs e)
        {
            Filtre_Ouvrir_Picker_Champ?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// The second right button only raises Filtre_RAZ.
        /// </summary>
        private void VsFilterTextBox1_RightButton2Click(object sender, EventArgs e)
        {
            Filtre_RAZ?.Invoke(this, EventArgs.Empty);
        }

        private void chk_Actif_CheckedChanged(object sender, EventArgs e)
        {
            if (_blnSuspendTraitement)
                return;
            _blnSuspendTraitement = true;
            Filtre_Changement?.Invoke(this,EventArgs.Empty);
            _blnSuspendTraitement = false;
        }

        private void FilterBox_Validated(object sender, EventArgs e)
        {
            // This != on object compares references, not contents, so two equal values held in
            // different objects count as a change.
            if (_oldValue != Valeur)
                Filtre_Changement?.Invoke(this, EventArgs.Empty);
            _oldValue = Valeur;
        }



        private void btn_Tache_Courante_Click(object sender, EventArgs e)
        {
            Filtre_Get_Information_Tache_Courante?.Invoke(this,EventArgs.Empty);
        }

        private void pic_Action_Click(object sender, EventArgs e)
        {
            f_Action_Click_Change_Statut();
        }

        /// <summary>
        /// The hover handlers re-raise a child's hover as this control's own MouseHover, so
        /// subscribers see it over any part of the row.
        /// </summary>
        private void pic_Action_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

        private void lbl_Ajouter_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

        private void FilterBox_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

        private void btn_Tache_Courante_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

        /// <summary>
        /// The label toggles the state exactly as the icon does.
        /// </summary>
        private void lbl_Ajouter_Click(object sender, EventArgs e)
        {
            f_Action_Click_Change_Statut();
        }
    }
}
