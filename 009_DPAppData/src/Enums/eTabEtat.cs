namespace DirectPlanning
{
    public enum eTabEtat
    {
        Information = 0,
        Alerte = 1,
        Normal = 2,
        vsTabEtatAucun = 3,
    }
}
