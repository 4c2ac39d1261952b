/*
 * Two file types: ExportDonnees is zero and Modele is one.
 */
namespace DirectPlanning
{
    public enum eDPTypeFichier
    {
        ExportDonnees = 0,
        Modele = 1,
    }
}
