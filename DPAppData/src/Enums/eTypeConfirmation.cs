/*
 * Six confirmation kinds numbered 0 to 5 in declaration order, starting with Action_Desactivation.
 */
namespace DirectPlanning
{
    public enum eTypeConfirmation
    {
        Action_Desactivation = 0,
        Champs_Obligatoire = 1,
        EffacerEntite = 2,
        Element_Technique = 3,
        LiaisonChoisie = 4,
        tcZoneParametrable = 5,
    }
}
