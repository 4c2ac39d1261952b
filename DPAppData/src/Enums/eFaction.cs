/*
 * Six members numbered 0 to 5, with Jour as the zero value.
 */
namespace DirectPlanning
{
    public enum eFaction
    {
        Jour = 0,
        Matin = 1,
        ApresMidi = 2,
        Nuit = 3,
        MIDI = 4,
        Faction = 5,
    }
}
