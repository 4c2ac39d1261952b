using System.Windows;

namespace DpWpf.Core
{
    /// <summary>
    /// A rectangle given by its centre and its size (Extensions.vswGetBounds).
    /// </summary>
    public struct Bounds
    {
        public Point Centre;
        public Point Size;

        public Bounds(Point centre, Point size)
        {
            Centre = centre;
            Size = size;
        }
    }
}
