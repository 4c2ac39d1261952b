namespace DirectPlanning
{
    public enum eTypeInterval
    {
        SEMAINE = 0,
        PAR_DEMI_JOURNEE = 1,
        Interval60 = 2,
    }
}
