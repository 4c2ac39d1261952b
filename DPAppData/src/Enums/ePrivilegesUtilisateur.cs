/*
 * A [Flags] set of privileges in which each member is a single bit, so members combine with |. For
 * example, Administrateur | Consultation is 32 + 8192 = 8224.
 */
namespace DirectPlanning
{
    [System.Flags]
    public enum ePrivilegesUtilisateur
    {
        /// <summary>
        /// Bits 1, 2, 4 and 16 are written as literals rather than shifts, and no member uses 8.
        /// </summary>
        ePUTraceur = 16,
        Administrateur = 1 << 5,
        Modification = 1 << 6,
        eProduction = 1 << 7,
        Modifier = 1 << 8,
        ePriv_Gestion_Parametres = 1,
        Ressources = 1 << 9,
        Tout_Planifier = 2,
        ePriv_Gestion_Ressources = 1 << 10,
        Administrateur_DirectGestion = 1 << 11,
        Administrateur_Planning = 1 << 12,
        Consultation = 1 << 13,
        Gestionnaire = 1 << 14,
        ModifQtite = 1 << 15,
        Administration = 1 << 16,
        Gestion_Activites = 1 << 17,
        Gestion_Ressources = 1 << 18,
        ModifPlanning = 1 << 19,
        ModifierElementTechniques = 4,
        ProjectionsRessources = 1 << 20,
        VPlanning = 1 << 21,
    }
}
