/*
 * Six keys numbered 0 to 5. ParEntité has a non-ASCII character in its identifier.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistre_AttibutionCouleur
    {
        AffectationElementTechnique = 0,
        ParEntité = 1,
        FAMILLE_MACHINE = 2,
        MACHINE = 3,
        OPERATION = 4,
        UNITE_OEUVRE = 5,
    }
}
