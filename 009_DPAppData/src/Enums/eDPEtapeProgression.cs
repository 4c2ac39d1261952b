namespace DirectPlanning
{
    public enum eDPEtapeProgression
    {
        eDPEtape1 = 0,
        eDPEtape2 = 1,
        eDPEtape3001 = 2,
        eDPEtape3002 = 3,
        eDPEtape3003 = 4,
        eDPEtape4001 = 5,
        eDPEtape4002 = 6,
        eDPEtape4003 = 7,
    }
}
