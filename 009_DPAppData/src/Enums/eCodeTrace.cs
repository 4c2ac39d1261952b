namespace DirectPlanning
{
    public enum eCodeTrace
    {
        Erreur = 0,
    }
}
