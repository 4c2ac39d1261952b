namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        /// <summary>Valeur d'une zone paramétrable N°p_intNumero encore vide, selon le type configuré.</summary>
        public object get_Donnee_Parametrable_Defaut(int p_intNumero)
        {
            return claDataZoneParametrable.ValeurDefaut(Enregistrement.get_TYPE_PARAM(p_intNumero));
        }
    }
}
