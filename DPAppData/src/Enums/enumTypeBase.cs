/*
 * Two database kinds: SQLite is zero and SQLServer is one.
 */
namespace DirectPlanning
{
    public enum enumTypeBase
    {
        SQLite = 0,
        SQLServer = 1,
    }
}
