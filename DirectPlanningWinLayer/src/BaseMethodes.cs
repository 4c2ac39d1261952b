namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Classe de base de la classe Methodes que claDPCompilateur génère avec les formules
    /// programmables du planning ; les formules y appellent aussi les fonctions partagées
    /// d'Interfaces.Fonctions, importées dans leur source.
    /// </summary>
    public abstract class BaseMethodes
    {
    }
}
