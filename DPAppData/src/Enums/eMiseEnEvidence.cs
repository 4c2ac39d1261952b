/*
 * Four modes numbered 0 to 3, with Actualiser as the zero value.
 */
namespace DirectPlanning
{
    public enum eMiseEnEvidence
    {
        Actualiser = 0,
        Import_Elements = 1,
        BasculeModification = 2,
        Notification = 3,
    }
}
