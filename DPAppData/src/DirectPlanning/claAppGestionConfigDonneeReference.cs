using System;
using System.Data;

namespace DirectPlanning
{
    /// <summary>
    /// Gestion d'une donnée de référence configurée (table CONFIG_DONNEE_REF de dsDonneesReference) :
    /// un numéro de 1 à 899 et un libellé. Ses valeurs (DONNEE_REF) lui sont liées par le numéro.
    /// </summary>
    public class claAppGestionConfigDonneeReference : claAppGestionRoot
    {
        /// <summary>Plus grand numéro de donnée de référence.</summary>
        public const short NUM_MAXI = 899;

        public claAppGestionConfigDonneeReference(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsDonneesReference.CONFIG_DONNEE_REFRow Enregistrement => (dsDonneesReference.CONFIG_DONNEE_REFRow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsDonneesReference.CONFIG_DONNEE_REF;
        protected override string NomChampCode => "NUM_DONNEE_REF";
        protected override string NomChampLibelle => "LABEL_DONNEE_REF";
        protected override string NomElement => Texte("la donnée de référence");

        /// <summary>Nouvelle donnée : le numéro et l'ordre qui suivent les plus grands.</summary>
        public bool Ajouter()
        {
            return Ajouter(null);
        }

        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["NUM_DONNEE_REF"] = (short)Math.Min(Maximum("NUM_DONNEE_REF") + 1, NUM_MAXI);
            p_Row["ORDRE"] = (short)(Maximum("ORDRE") + 1);
        }

        /// <summary>Le numéro ne change que tant qu'aucune valeur de la donnée ne l'emploie.</summary>
        public bool EstNumeroModifiable()
        {
            return EstCharger && (EstNouveau || Enregistrement.GetChildRows("CONFIG_DONNEE_REF_DONNEE_REF").Length == 0);
        }

        /// <summary>Numéro de 1 à NUM_MAXI et libre (p_NumChamp = 1), libellé saisi (p_NumChamp = 2).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (!EstCharger)
                return true;
            short w_Num = Enregistrement.NUM_DONNEE_REF;
            if (w_Num < 1 || w_Num > NUM_MAXI)
            {
                p_NumChamp = 1;
                return Refuser(Texte("Le numéro de la donnée de référence doit être compris entre 1 et %1.", NUM_MAXI.ToString()));
            }
            DataRow w_Existant = Table.Rows.Find(w_Num);
            if (w_Existant != null && !ReferenceEquals(w_Existant, Enregistrement))
            {
                p_NumChamp = 1;
                return Refuser(Texte("Le numéro %1 est déjà celui d'une autre donnée de référence.", w_Num.ToString()));
            }
            return Valider_Libelle(ref p_NumChamp);
        }
    }
}
