namespace DirectPlanning
{
    /// <summary>Objet de l'application qui porte le sac commun (claBag) : le planning.</summary>
    public interface claAppRoot
    {
        claBag Bag { get; }
    }
}
