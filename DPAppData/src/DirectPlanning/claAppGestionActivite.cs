using System;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Gestion d'une opération (activité) : table ACTIVITE de dsActivite. Ses machines compatibles
    /// (ActiviteRessource) sont rangées dans ses familles de ressources (ActiviteFamille).
    /// </summary>
    public class claAppGestionActivite : claAppGestionRoot
    {
        private claAppGestionActiviteRessource _oActiviteRessource;
        private claAppGestionActiviteRessourceFamille _oActiviteFamille;

        public claAppGestionActivite(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsActivite0.ACTIVITERow Enregistrement => (dsActivite0.ACTIVITERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsActivite.ACTIVITE;
        protected override string NomChampCode => "COD_ACTIVITE";
        protected override string NomChampLibelle => "LIB_ACTIVITE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("l'opération");

        /// <summary>Nom de l'opération dans les messages : son libellé, ou son code quand elle n'en a pas.</summary>
        public string Nom()
        {
            if (!EstCharger)
                return string.Empty;
            return string.IsNullOrWhiteSpace(Enregistrement.LIB_ACTIVITE) ? Enregistrement.COD_ACTIVITE : Enregistrement.LIB_ACTIVITE;
        }

        /// <summary>Machines compatibles de l'opération chargée (ou de celle que l'appelant désigne par ActivitePrincipale).</summary>
        public claAppGestionActiviteRessource ActiviteRessource
        {
            get
            {
                if (_oActiviteRessource == null)
                    _oActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
                if (EstCharger && !EstNouveau)
                    _oActiviteRessource.ActivitePrincipale = Enregistrement.COD_ACTIVITE;
                return _oActiviteRessource;
            }
        }

        /// <summary>Familles de ressources de l'opération, chargées par Charger_RessourceFamille.</summary>
        public claAppGestionActiviteRessourceFamille ActiviteFamille
        {
            get
            {
                if (_oActiviteFamille == null)
                    _oActiviteFamille = new claAppGestionActiviteRessourceFamille(_oBag, _oPlanning);
                return _oActiviteFamille;
            }
        }

        /// <summary>
        /// Charge les familles de ressources et les machines compatibles de l'opération ; une opération
        /// du planning qui n'a pas encore de famille reçoit sa première (N° 1). Le paramètre n'est pas pris en compte.
        /// </summary>
        public void Charger_RessourceFamille(bool p_blnIgnore)
        {
            if (!EstCharger || EstNouveau)
                return;
            ActiviteFamille.Charger_Activite(Enregistrement.COD_ACTIVITE);
            if (ActiviteFamille.Enregistrements.Length == 0)
            {
                ActiviteFamille.Ajouter(Enregistrement.COD_ACTIVITE, -1);
                ActiviteFamille.Enregistrer();
                ActiviteFamille.Charger_Activite(Enregistrement.COD_ACTIVITE);
            }
            ActiviteRessource.ActivitePrincipale = Enregistrement.COD_ACTIVITE;
        }

        /// <summary>Vrai quand l'opération est l'opération par défaut d'une ressource du planning.</summary>
        public bool Est_Operation_Defaut()
        {
            if (!EstCharger)
                return false;
            string w_strCode = Enregistrement.COD_ACTIVITE;
            return _oPlanning.dsRessource.RESSOURCE.Any(r => r.RowState != DataRowState.Deleted && string.Equals(Convert.ToString(r["COD_ACTIVITE_DEFAUT"]), w_strCode, StringComparison.OrdinalIgnoreCase));
        }
    }
}
