namespace DirectPlanning
{
    public partial class claAppGestionTacheInformationProcess
    {
        /// <summary>Type configuré de la zone N°p_intNumero, avec le numéro de fonction qu'il porte.</summary>
        public eNumTypeZone get_Type_Parametre(int p_intNumero)
        {
            claAppGestionConfigInformationProcess w_Config = getConfiguration();
            return w_Config.EstCharger ? (eNumTypeZone)w_Config.Enregistrement.get_TYPE_PARAM(p_intNumero) : eNumTypeZone.DEFAUT;
        }

        /// <summary>Ecrit la valeur typée p_Valeur (null : vide) dans la zone N°p_intNumero.</summary>
        public void set_Donnee_Param(int p_intNumero, object p_Valeur)
        {
            Enregistrement.set_DONNEE_PARAM(p_intNumero, claDataZoneParametrable.Texte(p_Valeur));
        }
    }
}
