/*
 * Three values numbered 0 to 2: Empty, then Multiple, then Single.
 */
namespace DirectPlanning
{
    public enum eModeEvidenceSelection
    {
        Empty = 0,
        Multiple = 1,
        Single = 2,
    }
}
