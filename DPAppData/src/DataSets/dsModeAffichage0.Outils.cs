namespace DirectPlanning
{
    public partial class dsModeAffichage0
    {
        public partial class MODE_AFFICHAGEDataTable
        {
            /// <summary>Nouveau mode d'affichage, non ajouté à la table, avec le prochain identifiant et le dernier ordre.</summary>
            public MODE_AFFICHAGERow InitNewRow()
            {
                var row = (MODE_AFFICHAGERow)NewRow();
                row.ID_MODE_AFFICHAGE = ProchainNumero("ID_MODE_AFFICHAGE");
                row.ORDRE = (short)ProchainNumero("ORDRE");
                return row;
            }
        }
    }
}
