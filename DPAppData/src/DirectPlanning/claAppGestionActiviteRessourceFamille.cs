using System;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Gestion d'une famille de ressources d'une opération (table ACTIVITE_FAMILLE_RESSOURCE) : les
    /// machines compatibles d'une opération y sont rangées ; la famille N° 1 de chaque opération reste.
    /// </summary>
    public class claAppGestionActiviteRessourceFamille : claAppGestionRoot
    {
        private string _strCodeActivite;

        public claAppGestionActiviteRessourceFamille(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow Enregistrement => (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE;
        protected override string NomChampCode => "ID_ACTIVITE_FAMILLE_RESSOURCE";
        protected override string NomChampLibelle => "LIB_ACTIVITE_FAMILLE_RESSOURCE";
        protected override string NomElement => Texte("la famille de ressources");

        /// <summary>Désigne l'opération dont Enregistrements donne les familles.</summary>
        public void Charger_Activite(string p_strCodeActivite)
        {
            _strCodeActivite = p_strCodeActivite;
        }

        /// <summary>Familles de l'opération désignée, par numéro.</summary>
        public dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow[] Enregistrements =>
            _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE
                .Where(r => r.RowState != DataRowState.Deleted && string.Equals(r.COD_ACTIVITE, _strCodeActivite, StringComparison.OrdinalIgnoreCase))
                .OrderBy(r => r.NUM_FAMILLE_RESSOURCE).ToArray();

        /// <summary>Identifiant de la famille N° p_NumFamille de l'opération désignée ; -1 quand elle n'existe pas.</summary>
        public int getIdentifiantFamille(int p_NumFamille)
        {
            return Enregistrements.FirstOrDefault(r => r.NUM_FAMILLE_RESSOURCE == p_NumFamille)?.ID_ACTIVITE_FAMILLE_RESSOURCE ?? -1;
        }

        /// <summary>
        /// Prépare une nouvelle famille de l'opération p_strCodeActivite, de numéro p_NumFamille, ou du
        /// numéro suivant les siens pour -1 ; son identifiant suit ceux de la table.
        /// </summary>
        public bool Ajouter(string p_strCodeActivite, int p_NumFamille)
        {
            Charger_Activite(p_strCodeActivite);
            short w_Num = (short)(p_NumFamille > 0 ? p_NumFamille : Enregistrements.Select(r => (int)r.NUM_FAMILLE_RESSOURCE).DefaultIfEmpty(0).Max() + 1);
            base.Ajouter(null);
            Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE = Maximum("ID_ACTIVITE_FAMILLE_RESSOURCE") + 1;
            Enregistrement.COD_ACTIVITE = p_strCodeActivite;
            Enregistrement.NUM_FAMILLE_RESSOURCE = w_Num;
            Enregistrement.LIB_ACTIVITE_FAMILLE_RESSOURCE = Texte("Famille %1", w_Num.ToString());
            return true;
        }

        /// <summary>La famille reçoit l'identifiant d'une famille de la table ; il ne peut pas déjà y être.</summary>
        protected override DataRow Trouver_Code(string p_strCode)
        {
            return Table.Rows.Find(Convert.ToInt32(p_strCode));
        }
    }
}
