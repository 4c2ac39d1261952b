namespace DirectPlanning
{
    public enum eNumCouleurLayer
    {
        Couche0_Traverse_Base = 0,
    }
}
