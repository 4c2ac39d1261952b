namespace DirectPlanning
{
    public enum enumTypeBase
    {
        SQLServer = 0,
        SQLite = 1,
    }
}
