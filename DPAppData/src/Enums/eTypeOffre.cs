/*
 * Four offers numbered 0 to 3, with Base as the zero value.
 */
namespace DirectPlanning
{
    public enum eTypeOffre
    {
        Base = 0,
        Projet = 1,
        eTO_Bureau = 2,
        eTO_WebProjet = 3,
    }
}
