namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Noeud de l'arbre des calendriers du traitement par lot : la ressource (code, libellé), le code de
	/// son calendrier (vide pour un noeud de groupe) et son rang de tri (SortTreeItem_Cal). Une valeur :
	/// chaque noeud garde sa copie.
	/// </summary>
	public struct Type_calendrier
	{
		public string keyRessource;
		public string libelleRessource;
		public string calendrier;
		public int ordre;
	}
}
