using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelneTro
{
    /// <summary>
    /// Copies a screen rectangle into a Bitmap through GDI. The instance keeps the last bitmap it
    /// produced.
    /// </summary>
    public class ImageCatcher
    {
        // dll
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        static private extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, CopyPixelOperation rop);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static private extern bool ReleaseDC(IntPtr hWnd, IntPtr hDc);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        static private extern IntPtr DeleteDC(IntPtr hDc);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        static private extern IntPtr DeleteObject(IntPtr hDc);
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        static private extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        static private extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        static private extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        static public extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        static public extern IntPtr GetWindowDC(IntPtr ptr);

        private Bitmap w_bmp;
        private static ImageCatcher w_defInstance ;

        /// <summary>
        /// This lazily created shared instance has no locking, so concurrent first calls can each
        /// create one.
        /// </summary>
        public static ImageCatcher getDefInstance()
        {
            if (w_defInstance is null)
            {
                w_defInstance = new ImageCatcher();
            }

            return w_defInstance;
        }

        public ImageCatcher()
        {
        }

        /// <summary>
        /// The returned bitmap belongs to this instance and is disposed on the next call. A caller
        /// that keeps it must clone it first.
        /// </summary>
        public Bitmap getFromScreen(Rectangle p_rect)
        {
            if (w_bmp is not null)
            {
                w_bmp.Dispose();
            }

            var size = Screen.PrimaryScreen.Bounds.Size;
            var hDesk = GetDesktopWindow();
            var hSrce = GetWindowDC(hDesk);
            var hDest = CreateCompatibleDC(hSrce);
            var hBmp = CreateCompatibleBitmap(hSrce, p_rect.Width, p_rect.Height);
            var hOldBmp = SelectObject(hDest, hBmp);
            // p_rect is in screen coordinates; a 200x100 rectangle at (50,40) copies desktop
            // pixels x 50..249, y 40..139. CaptureBlt also includes layered windows.
            var b = BitBlt(hDest, 0, 0, p_rect.Width, p_rect.Height, hSrce, p_rect.Left, p_rect.Top, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);

            // FromHbitmap builds a separate GDI+ bitmap, which is why the GDI bitmap can be
            // deleted right after.
            var tmp_w_bmp = Image.FromHbitmap(hBmp);
            // The original bitmap is put back into the memory DC before deletion, because a bitmap
            // still selected into a DC cannot be deleted.
            SelectObject(hDest, hOldBmp);
            DeleteObject(hBmp);
            DeleteDC(hDest);
            // The window DC is released against the desktop handle it was obtained from.
            ReleaseDC(hDesk, hSrce);

            w_bmp = tmp_w_bmp;
            return w_bmp;
        }

        ~ImageCatcher()
        {
            if (w_bmp is not null)
            {
                w_bmp.Dispose();
            }
        }
    }
}
