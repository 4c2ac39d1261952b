/*
 * Lists the work units of UNITE_OEUVRE in dsUniteOeuvre through frmAdvListeRoot and opens each one
 * in frmDetailUnite_Oeuvre. The constructor runs Formulaire_Initialiser itself, after setting the
 * source, sort and title, so Formulaire_Configurer only applies the modification mode.
 */
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>Liste des unités d'œuvre (UNITE_OEUVRE de dsUniteOeuvre) ; chacune s'ouvre dans frmDetailUnite_Oeuvre.</summary>
    public class frmListeUnites_Oeuvre : frmAdvListeRoot
    {
        public frmListeUnites_Oeuvre(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            _dsSource = _oPlanning.dsUniteOeuvre;
            _strMapping = _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.TableName;
            _NomColonneCode = "COD_UNITE_OEUVRE";
            _strTri = "COD_UNITE_OEUVRE";
            _strNomClairTable = _oLocal.GetText(Asy.Id_Res, "_#1382", "Unités d'œuvre");
            ClientSize = new System.Drawing.Size(634, 612);
            // Runs only after every source field above is set; its result is not tested.
            Formulaire_Initialiser();
        }

        /// <summary>Liste modifiable.</summary>
        public bool Formulaire_Configurer()
        {
            return Formulaire_Configurer(eModeSaisie.Modification);
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (!base.Formulaire_Generer_ListeChamp())
                return false;
            Montrer_Colonne("COD_UNITE_OEUVRE", _oLocal.GetText(Asy.Id_Res, "_#2292", "Code"), 100, 0);
            Montrer_Colonne("LIB_UNITE_OEUVRE", _oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé"), 0, 1);
            return true;
        }

        protected override void Action_Nouveau()
        {
            f_Ouvrir(eModeSaisie.Ajout, null);
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            // Duplication takes precedence; otherwise a consultation list opens the unit
            // read-only.
            f_Ouvrir(p_Dupliquer ? eModeSaisie.Duplication : _blnModeConsultation ? eModeSaisie.Consultation : eModeSaisie.Modification, p_Code);
        }

        private void f_Ouvrir(eModeSaisie p_Mode, object p_Code)
        {
            using (var w_frm = new frmDetailUnite_Oeuvre(_oBag, _oPlanning, this, new CalreVo.Kernel.claPaletteDP()))
            {
                // The dialog is shown only when configuration succeeds; nothing is refreshed or
                // flagged afterwards.
                if (w_frm.Formulaire_Configurer(p_Mode, p_Code))
                    w_frm.ShowDialog(this);
            }
        }
    }
}
