namespace DirectPlanning
{
    public enum eStatutActivationPlugin
    {
        InstanceReussi = 0,
        UNKNOWN = 1,
    }
}
