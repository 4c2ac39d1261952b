/*
 * Holds a constant IdRes set to zero in an otherwise empty class.
 */
namespace VelneTro.VelneTro
{
	class Asy
    {
        public const int IdRes = 0;

        public Asy()
        {
        }
    }
}
