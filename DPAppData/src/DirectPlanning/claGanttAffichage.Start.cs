namespace DirectPlanning
{
    public partial class claGanttAffichage
    {
        /// <summary>Clé du mode d'affichage (claStrModeAffichage.BuildKey), celle que la liste des modes d'affichage reçoit et rend.</summary>
        public string Cle => claStrModeAffichage.BuildKey(Id_Mode_Affichage);
    }
}
