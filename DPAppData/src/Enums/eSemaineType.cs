/*
 * Three kinds numbered 0 to 2. Exceptionnel and Exceptionnelle are different members.
 */
namespace DirectPlanning
{
    public enum eSemaineType
    {
        Exceptionnel = 0,
        Exceptionnelle = 1,
        Standard = 2,
    }
}
