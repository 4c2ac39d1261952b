/*
 * Lets the user give a type to a planning that has none, and writes it back to the planning only
 * on OK. The constructor builds the controls, sets their localized texts and preselects the option
 * that matches the planning's current type. Type_Planning reads the choice back, and the OK
 * handler stores it in the shared ClaAppPlanning before closing with DialogResult.OK. Cancel
 * closes through its DialogResult and leaves the planning untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Type d'un planning converti d'une version précédente, qui n'en porte pas : industrie,
    /// projet ou service, comme l'assistant de création les propose. OK donne ce type au planning ;
    /// Annuler abandonne l'ouverture.
    /// </summary>
    public class frmDialogAssistantTypePlanning : Form
    {
        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;

        internal Label lbl_Titre;
        internal RadioButton rdo_Option_Type_Industrie;
        internal RadioButton rdo_Option_Type_Projet;
        internal RadioButton rdo_Option_Type_Service;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmDialogAssistantTypePlanning(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            // Must run before Formulaire_Localiser and the preselection, because both use the
            // controls it creates.
            InitializeComponent();
            Formulaire_Localiser();
            rdo_Option_Type_Projet.Checked = _oPlanning.Type_Planning == eTypePlanning.eMixte;
            rdo_Option_Type_Service.Checked = _oPlanning.Type_Planning == eTypePlanning.Service;
            // Industrie is the fallback, so exactly one option is always checked: any type other
            // than eMixte or Service is shown as Industrie.
            rdo_Option_Type_Industrie.Checked = !rdo_Option_Type_Projet.Checked && !rdo_Option_Type_Service.Checked;
        }

        private void InitializeComponent()
        {
            lbl_Titre = new Label { Location = new Point(12, 12), Size = new Size(400, 34), Name = "lbl_Titre" };
            rdo_Option_Type_Industrie = new RadioButton { Location = new Point(24, 52), Size = new Size(380, 22), Name = "rdo_Option_Type_Industrie" };
            rdo_Option_Type_Projet = new RadioButton { Location = new Point(24, 78), Size = new Size(380, 22), Name = "rdo_Option_Type_Projet" };
            rdo_Option_Type_Service = new RadioButton { Location = new Point(24, 104), Size = new Size(380, 22), Name = "rdo_Option_Type_Service" };
            btn_OK = new Button { Location = new Point(256, 138), Size = new Size(75, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(337, 138), Size = new Size(75, 23), Name = "btn_Annuler", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Titre, rdo_Option_Type_Industrie, rdo_Option_Type_Projet, rdo_Option_Type_Service, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(424, 173);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmDialogAssistantTypePlanning";
            ResumeLayout(false);
        }

        private void Formulaire_Localiser()
        {
            Text = "DirectPlanning 4";
            lbl_Titre.Text = _oLocal.GetText(Asy.Id_Res, "_#0086", "Type");
            rdo_Option_Type_Industrie.Text = _oLocal.GetText(Asy.Id_Res, "_#1857", "Un planning de type « Industrie ».");
            rdo_Option_Type_Projet.Text = _oLocal.GetText(Asy.Id_Res, "_#1858", "Un planning de type « Projet ».");
            rdo_Option_Type_Service.Text = _oLocal.GetText(Asy.Id_Res, "_#1859", "Un planning de type « Service ».");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Le type choisi.</summary>
        public eTypePlanning Type_Planning
        {
            get
            {
                // Options map back to types as follows: Projet gives eMixte, Service gives
                // Service, and Industrie (or no option) gives eOrdonnancement. A planning
                // preselected as Industrie because it had some other type therefore leaves with
                // eOrdonnancement.
                if (rdo_Option_Type_Projet.Checked)
                    return eTypePlanning.eMixte;
                return rdo_Option_Type_Service.Checked ? eTypePlanning.Service : eTypePlanning.eOrdonnancement;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The planning is changed only here, so closing by Cancel, Escape or the title bar
            // never reaches this line.
            _oPlanning.Type_Planning = Type_Planning;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
