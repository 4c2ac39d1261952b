/*
 * Holds one read-only static integer, Id_Res, set to 2.
 */
namespace DpWpf
{
    internal static class Asy
    {
        public static int Id_Res { get; } = 2;
    }
}
