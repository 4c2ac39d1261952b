namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>Familles de ressources de chaque opération : les machines compatibles d'une opération y sont rangées.</summary>
        public dsActivite_Famille_Ressource1 dsActivite_Famille_Ressource { get; set; } = new dsActivite_Famille_Ressource1();
    }
}
