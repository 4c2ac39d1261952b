/*
 * Has a single member, Popup, whose value is zero.
 */
namespace DirectPlanning
{
    public enum eTypePopUpMessage
    {
        Popup = 0,
    }
}
