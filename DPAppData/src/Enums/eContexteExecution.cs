/*
 * Nine contexts numbered 0 to 8. Entite and Ressource each also have a Contexte-prefixed member
 * with another number, and ContexteTache sits at 3, apart from Tache at 0.
 */
namespace DirectPlanning
{
    public enum eContexteExecution
    {
        Tache = 0,
        Entite = 1,
        Ressource = 2,
        ContexteTache = 3,
        Client = 4,
        ContexteDonneeUnitaire = 5,
        ContexteEntite = 6,
        ContexteRessource = 7,
        Saisie = 8,
    }
}
