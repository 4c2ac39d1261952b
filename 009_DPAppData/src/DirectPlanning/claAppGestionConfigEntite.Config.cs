namespace DirectPlanning
{
    public partial class claAppGestionConfigEntite
    {
        /// <summary>Nom de la zone paramétrable N°p_intNumero (1 à 10) ; vide quand la zone n'est pas utilisée.</summary>
        public string get_Libelle_Parametre(int p_intNumero) => EstCharger ? Enregistrement.get_LABEL_PARAM(p_intNumero) ?? string.Empty : string.Empty;

        /// <summary>Type de la zone N°p_intNumero tel que rangé (type et numéro de fonction ou de donnée de référence).</summary>
        public eNumTypeZone get_Type_Parametre(int p_intNumero) => (eNumTypeZone)Enregistrement.get_TYPE_PARAM(p_intNumero);
    }
}
