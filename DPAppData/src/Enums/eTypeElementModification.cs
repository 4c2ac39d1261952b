/*
 * Values run 1 to 11 with nothing at zero. Lien (3) is declared before Marqueur (2).
 */
namespace DirectPlanning
{
    public enum eTypeElementModification
    {
        Tache = 1,
        Lien = 3,
        Marqueur = 2,
        eTypeElement_ElemTechnique = 4,
        ModeAffichageAlerte = 5,
        tmAlerte = 6,
        eTypeElement_Contrainte = 7,
        eTypeElement_Ressource = 8,
        HistoLien = 9,
        Ligne = 10,
        TypeLien = 11,
    }
}
