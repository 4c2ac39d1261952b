/*
 * Lists the values of one reference datum, chosen by its number, from the DONNEE_REF table of
 * dsDonneesReference, using the generic list of frmAdvListeRoot. The constructor sets only the
 * source, code column and sort. Formulaire_Configurer(mode, number) must come next: it sets the
 * permanent filter and the title before Formulaire_Initialiser builds the list. New, modify and
 * duplicate open frmDetailDonneeRef for the same number, and deletion goes through
 * claAppGestionDonneeReference.
 */
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>Valeurs d'une donnée de référence (DONNEE_REF de numéro donné) ; chacune s'ouvre dans frmDetailDonneeRef.</summary>
    public class frmListeDonneesRef : frmAdvListeRoot
    {
        /// <summary>
        /// Set by Formulaire_Configurer; used in the filter and in the key passed to the detail
        /// form and to deletion.
        /// </summary>
        private int _NumDonneeRef;

        public frmListeDonneesRef(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            _dsSource = _oPlanning.dsDonneesReference;
            _strMapping = _oPlanning.dsDonneesReference.DONNEE_REF.TableName;
            _NomColonneCode = "COD_DONNEE_REF";
            _strTri = "COD_DONNEE_REF";
            // Matches the position 2 given to COULEUR in Formulaire_Generer_ListeChamp.
            _ColumnIdx_Couleur = 2;
            ClientSize = new System.Drawing.Size(634, 612);
        }

        /// <summary>Liste les valeurs de la donnée de référence p_NumDonneeRef, sous son nom.</summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumDonneeRef)
        {
            _NumDonneeRef = p_NumDonneeRef;
            _strFiltrePermanent = "NUM_DONNEE_REF = " + p_NumDonneeRef;
            // CONFIG_DONNEE_REF is keyed by a short, so the int is cast before Rows.Find. An
            // unknown number gives null and the generic title.
            DataRow w_Config = _oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Rows.Find((short)p_NumDonneeRef);
            _strNomClairTable = w_Config == null ? _oLocal.GetText(Asy.Id_Res, "_#4177", "Données de référence") : (string)w_Config["LABEL_DONNEE_REF"];
            // Initialisation runs only after the filter and title are set; the base overload then
            // applies the mode, and a failure in either returns false.
            if (!Formulaire_Initialiser())
                return false;
            return Formulaire_Configurer(p_Mode);
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (!base.Formulaire_Generer_ListeChamp())
                return false;
            Montrer_Colonne("COD_DONNEE_REF", _oLocal.GetText(Asy.Id_Res, "_#2292", "Code"), 100, 0);
            Montrer_Colonne("LIB_DONNEE_REF", _oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé"), 0, 1);
            Montrer_Colonne("COULEUR", _oLocal.GetText(Asy.Id_Res, "_#1560", "Couleur"), 50, 2);
            // The colour column stays visible, but its value text is hidden.
            _tabListeColonnes.Find("COULEUR").blnValeurVisible = false;
            return true;
        }

        protected override void Action_Nouveau()
        {
            f_Ouvrir(eModeSaisie.Ajout, null);
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            // Duplication takes precedence over the list's mode; otherwise a consultation list
            // opens the value read-only. The code is cast to string, so p_Code must hold a string.
            f_Ouvrir(p_Dupliquer ? eModeSaisie.Duplication : _blnModeConsultation ? eModeSaisie.Consultation : eModeSaisie.Modification, (string)p_Code);
        }

        /// <summary>Supprime la valeur p_Code de la donnée listée.</summary>
        protected override void Action_Supprimer(object p_Code)
        {
            var w_oGestion = new claAppGestionDonneeReference(_oBag, _oPlanning);
            // The gestion object's questions are shown as message boxes owned by this list, and
            // the button pressed is returned through p_Args.Retour.
            w_oGestion.Message_Court += (p_strMessage, p_strTitre, p_Boutons, p_Icon, p_Args) => p_Args.Retour = System.Windows.Forms.MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
            // Loaded by the pair (datum number, code); _blnSuppression is set only when both
            // loading and deletion succeed.
            if (w_oGestion.Charger(new object[] { _NumDonneeRef, p_Code }) && w_oGestion.Supprimer())
                _blnSuppression = true;
        }

        private void f_Ouvrir(eModeSaisie p_Mode, string p_Code)
        {
            using (var w_frm = new frmDetailDonneeRef(_oBag, _oPlanning, this, new CalreVo.Kernel.claPaletteDP()))
            {
                // The dialog is shown only if configuration succeeds; its result is not read.
                if (w_frm.Formulaire_Configurer(p_Mode, _NumDonneeRef, p_Code))
                    w_frm.ShowDialog(this);
            }
        }
    }
}
