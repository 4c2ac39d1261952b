/*
 * Lets the user type a SQL Server name as "server\instance", search its databases with the text
 * box's right button, and pick one from the combo box. OK or Annuler sets DialogResult, and the
 * caller then reads Serveur, Instance and Base. The combo starts disabled. It is enabled only when
 * a search returns at least one base, and it is disabled again whenever the server text changes.
 * Formulaire_Configurer fills the labels from the localization bag and sets the default server
 * text.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    public partial class frmDialogOuvrirPlanning : Form
    {
        /// <summary>
        /// Supplies the localization service used for the labels and messages; it is set once in
        /// the constructor.
        /// </summary>
        private claBag _oBag;

        /// <summary>
        /// Filled by the last search. Base indexes its ListeBases with the combo's SelectedIndex,
        /// and the two match because this same list is the combo's DataSource.
        /// </summary>
        private claCollectionBasesSQLSERVER _olstBases;
        private Form _frmParent;

        public frmDialogOuvrirPlanning(claBag p_Bag)
        {
            InitializeComponent();
            _oBag = p_Bag;
            Cursor = Cursors.WaitCursor;

            Cursor = Cursors.Default;

        }


        public string Serveur
        {
            get
            {
                txt_Serveur.Validate();
                string v_Serveur = string.Empty;
                // Split always yields at least one element, so "srv\inst" gives "srv" and an empty
                // box gives "".
                string[] wServeur = txt_Serveur.BoxText.Split('\\');
                if (wServeur.Length != 0)
                    v_Serveur = wServeur[0];
                return v_Serveur;
            }
        }

        public string Instance
        {
            get
            {
                txt_Serveur.Validate();
                // The instance typed after the backslash is used. Without one, this fixed name is
                // used.
                string v_Instance = "SQLExpress2008_DP2";
                string[] wServeur = txt_Serveur.BoxText.Split('\\');
                if (wServeur.Length > 1 && !string.IsNullOrEmpty(wServeur[1]))
                    v_Instance = wServeur[1];
                return v_Instance;
            }
        }

        public string Base
        {
            get
            {
                // SelectedIndex is read even while the combo is disabled after an edit, so the
                // pick from the previous search is still returned.
                if ((cbo_ListeBases.SelectedIndex != -1))
                {
                    return _olstBases.ListeBases[cbo_ListeBases.SelectedIndex].Nom_Base;
                }

                return "";
            }
        }

        public void Formulaire_Configurer()
        {
            Formulaire_Localiser();
            // Serveur reads only "localhost" from this default. The instance part is read by Instance.
            txt_Serveur.BoxText = "localhost" + "\\" + "SQLEXPRESS_VSW";
        }
        private void Formulaire_Localiser()
        {
            txt_Serveur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2841", "Nom du serveur");
            cbo_ListeBases.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#2016", "Liste des bases");
        }

        private void f_GetListeTables()
        {
            var v_InfoConn = new claInstanceSQLSERVER();
            v_InfoConn.NomServeur = Serveur;
            v_InfoConn.NomInstance = Instance;
            Cursor = Cursors.WaitCursor;
            // Instance is never empty because of its fixed default, so only an empty server name
            // skips the search and clears the list.
            if (!string.IsNullOrEmpty(Serveur) & !string.IsNullOrEmpty(Instance))
            {
                _olstBases = new claCollectionBasesSQLSERVER(v_InfoConn, "directplanning");
                if (_olstBases.ListeBases.Count > 0)
                {
                    cbo_ListeBases.Enabled = true;
                    cbo_ListeBases.DataSource = _olstBases.ListeBases;
                    cbo_ListeBases.DisplayMember = "Nom_Base";
                    cbo_ListeBases.ValueMember = "Id";
                }

                else
                {
                    // Dropping the previous search's items leaves nothing selected, so Base
                    // returns "" afterward.
                    cbo_ListeBases.DataSource = null;
                    MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#2017", "Une erreur est survenue lors de la recherche des bases de données.%/Veuillez contrôler le nom du serveur."), _oBag.Local.GetText(Asy.Id_Res, "_#2018", "Erreur de connexion au serveur"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                cbo_ListeBases.DataSource = null;
            Cursor = Cursors.Default;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void txt_Serveur_RightButtonClick(object sender, System.EventArgs e)
        {
            f_GetListeTables();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void txt_Serveur_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit makes the listed bases stale, so picking is blocked until the next search
            // enables the combo again.
            cbo_ListeBases.Enabled = false;
        }

        private void frmDialogOuvrirPlanning_Activated(object sender, EventArgs e)
        {
            // Redraws the owner form each time this dialog is activated.
            if (Owner != null)
                Owner.Refresh();
        }
    }
}
