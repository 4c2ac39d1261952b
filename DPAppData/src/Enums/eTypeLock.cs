/*
 * Four lock states numbered 0 to 3: AccessBy is zero and Libre is one.
 */
namespace DirectPlanning
{
    public enum eTypeLock
    {
        AccessBy = 0,
        Libre = 1,
        Maintenance = 2,
        Actualisation = 3,
    }
}
