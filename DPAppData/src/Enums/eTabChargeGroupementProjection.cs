/*
 * Four members numbered 0 to 3 in declaration order.
 */
namespace DirectPlanning
{
    public enum eTabChargeGroupementProjection
    {
        blnchrCodGrp = 0,
        blnchrIdGantt = 1,
        blnchrCodJal = 2,
        blnchrNomProjection = 3,
    }
}
