namespace DirectPlanning
{
    public enum eCodeTrace
    {
        Erreur = 0,
        Information = 1,
    }
}
