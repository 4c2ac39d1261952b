namespace DirectPlanning
{
    /// <summary>Valeurs lues et écrites comme entiers par les appelants.</summary>
    public enum enumTypeEntite
    {
    }
}
