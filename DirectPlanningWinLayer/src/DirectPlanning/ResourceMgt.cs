namespace DirectPlanning.Class
{
    /// <summary>Jeu de textes de ce programme pour ClaLocalisation : le numéro ID_RES de ses ressources.</summary>
    static class ResourceMgt
    {
        public static int Id_Res
        {
            get { return int.Parse(DirectPlanning.WinLayer.My.Resources.Resources.ID_RES); }
        }
    }
}
