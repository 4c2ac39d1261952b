/*
 * The values form three blocks: 0–1, 3000–3002 and 4000–4002. Compare against the members
 * themselves, not against the digits in their names.
 */
namespace DirectPlanning
{
    public enum eDPEtapeProgression
    {
        eDPEtape1 = 0,
        eDPEtape2 = 1,
        eDPEtape3001 = 3000,
        eDPEtape3002 = 3001,
        eDPEtape3003 = 3002,
        eDPEtape4001 = 4000,
        eDPEtape4002 = 4001,
        eDPEtape4003 = 4002,
    }
}
