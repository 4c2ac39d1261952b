/*
 * Shows a small dialog for entering or editing a group's label. The constructor keeps the shared
 * bag and planning objects, builds the controls and fills their texts from localized resources.
 * The caller then calls Formulaire_Configurer to set the window title for the mode and uses
 * Libelle to set or read the label. Each button sets DialogResult and hides the form.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.AppLayer;


namespace DirectPlanning.WinLayer
{
    public partial class frm_DetailGroupe: Form
    {
        private claBag _oBag = null;
        private ClaAppPlanning _oPlanning = null;
       
        /// <summary>
        /// Set by Formulaire_Configurer; until then the title keeps its designer text.
        /// </summary>
        private eModeSaisie _ModeSaise;
        public frm_DetailGroupe(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            // Must run before Formulaire_Localiser, which writes into the controls created here
            // and reads _oBag assigned above.
            InitializeComponent();
            Formulaire_Localiser();
        }

        public string Libelle
        {
            get { return txt_Libelle.BoxText; }
            set { txt_Libelle.BoxText = value; }
        }
        /// <summary>
        /// Ajout and Modification each set a localized title; Inconnu and any other value leave the
        /// title unchanged.
        /// </summary>
        public void  Formulaire_Configurer(eModeSaisie p_ModeSaisie)
        {

            
                _ModeSaise = p_ModeSaisie;
                switch(_ModeSaise)
                {
                    case eModeSaisie.Inconnu:
                        break;
                    case eModeSaisie.Ajout:
                        // GetText takes a resource key and default text, with no format arguments.
                        this.Text =  _oBag.Local.GetText(Asy.Id_Res, "_#3003","Création d'un groupe", new string[0]{});
                      
                        break;
                    case eModeSaisie.Modification:
                        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3002","Modification d'un groupe", new string[0] { });
                        break;
                    default:
                        break;
                }




        }

        /// <summary>
        /// Localiser l'ensemble des composantes de la boite de dialogue
        /// </summary>
        private void  Formulaire_Localiser()
        {
           
            txt_Libelle.LabelText =   _oBag.Local.GetText(Asy.Id_Res,"_#3004","Libellé du groupe", new string[] { });

           
              
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2000", "Valider", new string[0] { });
         
            btn_Annuler.Text =  _oBag.Local.GetText(Asy.Id_Res,"_#0681", "Annuler", new string[] { });



        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // ShowDialog's caller reads this value to learn which button ended the dialog.
            DialogResult = DialogResult.OK;
            Hide();
        }
        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }
    }
}
