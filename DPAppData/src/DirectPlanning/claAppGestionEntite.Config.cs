using System.Data;

namespace DirectPlanning
{
    public partial class claAppGestionEntite
    {
        protected override string NomChampNumero => "NUM_ENTITE";
        protected override string NomChampCode => "COD_ENTITE";
        protected override string NomChampLibelle => "LIB_ENTITE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("l'entité");

        /// <summary>Ecrit la valeur typée p_Valeur dans la zone paramétrable N°p_intNumero (1 à 10 ; un autre numéro, celui d'une zone non configurée, est ignoré).</summary>
        public void set_Parametre(int p_intNumero, object p_Valeur)
        {
            if (p_intNumero >= 1 && p_intNumero <= 10)
                Enregistrement.set_DONNEE_PARAM(p_intNumero, claDataZoneParametrable.Texte(p_Valeur));
        }

        /// <summary>Type configuré de la zone N°p_intNumero (avec le numéro de fonction ou de donnée qu'il porte).</summary>
        public eNumTypeZone get_Type_Parametre(int p_intNumero)
        {
            claAppGestionConfigEntite w_Config = getConfiguration();
            return w_Config.EstCharger ? w_Config.get_Type_Parametre(p_intNumero) : eNumTypeZone.DEFAUT;
        }

        /// <summary>Code de l'entité N°p_intNum liée à celle-ci.</summary>
        public string get_Code_Entite_Liee(int p_intNum) => Enregistrement.get_COD_ENTITE_LIEE(p_intNum);

        public void set_Code_Entite_Liee(int p_intNum, string p_strCode)
        {
            Enregistrement["COD_ENTITE_LIEE_" + p_intNum] = p_strCode ?? string.Empty;
        }

        /// <summary>Libellé, gardé sur l'entité, de l'entité N°p_intNum qui lui est liée.</summary>
        public void set_Sup_Lib_Entite_Liee(int p_intNum, string p_strLibelle)
        {
            Enregistrement["SUP_LIB_ENTITE_" + p_intNum] = p_strLibelle ?? string.Empty;
        }
    }
}
