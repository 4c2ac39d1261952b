namespace DirectPlanning
{
    public enum eTypeElementModification
    {
        Tache = 0,
        Lien = 1,
        Marqueur = 2,
        eTypeElement_ElemTechnique = 3,
        ModeAffichageAlerte = 4,
        tmAlerte = 5,
        eTypeElement_Contrainte = 6,
        eTypeElement_Ressource = 7,
        HistoLien = 8,
        Ligne = 9,
        TypeLien = 10,
    }
}
