/*
 * Nests eTypeDeplacementGrouper, three members numbered 0 to 2, in claAppGestionTache.
 */
namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        public enum eTypeDeplacementGrouper
        {
            Amont = 0,
            Aussi_Grouper = 1,
            Aval = 2,
        }
    }
}
