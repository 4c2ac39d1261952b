/*
 * Three triggers numbered 0 to 2, with UNKNOWN last at 2, whereas the plugin type and status enums
 * put UNKNOWN at zero.
 */
namespace DirectPlanning
{
    public enum eDeclencheurPlugin
    {
        BoutonRibbonRestrictif = 0,
        BoutonRibbon = 1,
        UNKNOWN = 2,
    }
}
