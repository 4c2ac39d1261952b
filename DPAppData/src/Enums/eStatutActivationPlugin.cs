/*
 * UNKNOWN is zero, the value of an unset field, and InstanceReussi is one.
 */
namespace DirectPlanning
{
    public enum eStatutActivationPlugin
    {
        UNKNOWN = 0,
        InstanceReussi = 1,
    }
}
