namespace DirectPlanning
{
    public enum eTypeElementModification
    {
        Tache = 1,
        Lien = 3,
        Marqueur = 2,
        eTypeElement_ElemTechnique = 0,
        ModeAffichageAlerte = 4,
        tmAlerte = 5,
        eTypeElement_Contrainte = 6,
        eTypeElement_Ressource = 7,
        HistoLien = 8,
        Ligne = 9,
        TypeLien = 10,
    }
}
