/*
 * Captures a rectangle of the screen into a bitmap and keeps that bitmap until the next capture.
 * Each call to getFromScreen disposes the bitmap returned by the previous call on the same
 * instance, so callers must copy a result they need to keep. getDefInstance hands out one shared
 * instance, created on first use, while the public constructor gives separate instances that each
 * keep their own bitmap.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelneTro
{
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

        /// <summary>
        /// Bitmap last returned by getFromScreen; this instance owns it and disposes it on the next
        /// capture or in the finalizer.
        /// </summary>
        private Bitmap w_bmp;
        private static ImageCatcher w_defInstance ;

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call.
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
        /// Disposes the previous result first, so a bitmap obtained from an earlier call becomes
        /// unusable once this runs.
        /// </summary>
        public Bitmap getFromScreen(Rectangle p_rect)
        {
            if (w_bmp is not null)
            {
                w_bmp.Dispose();
            }

            // p_rect is in screen coordinates; a 200x100 rectangle at (50,40) copies desktop
            // pixels x 50..249, y 40..139. The copy goes through Graphics.CopyFromScreen, the
            // framework's form of the desktop BitBlt, which also runs where gdi32/user32 do not.
            // As with BitBlt, only the part of the rectangle that lies on the desktop is copied;
            // the rest of the bitmap stays blank.
            var tmp_w_bmp = new Bitmap(Math.Max(1, p_rect.Width), Math.Max(1, p_rect.Height));
            // A zero or negative width or height still gives a 1x1 bitmap through the Math.Max
            // above, since Bitmap rejects zero sizes; only the overlap with the virtual desktop is
            // copied.
            var w_Visible = Rectangle.Intersect(p_rect, SystemInformation.VirtualScreen);
            // When the rectangle lies wholly off the desktop nothing is copied and a blank bitmap
            // is returned.
            if (w_Visible.Width > 0 && w_Visible.Height > 0)
            {
                using (var w_Graphics = Graphics.FromImage(tmp_w_bmp))
                {
                    // The destination offset places the visible part where it sits inside p_rect:
                    // for p_rect at (-100,0) sized 200x100 on a desktop starting at 0, the overlap
                    // is (0,0,100,100) and lands at bitmap x 100..199.
                    w_Graphics.CopyFromScreen(w_Visible.Left, w_Visible.Top, w_Visible.Left - p_rect.Left, w_Visible.Top - p_rect.Top, w_Visible.Size, CopyPixelOperation.SourceCopy);
                }
            }

            w_bmp = tmp_w_bmp;
            return w_bmp;
        }

        /// <summary>
        /// Releases the retained bitmap when the instance is collected without another capture
        /// having disposed it.
        /// </summary>
        ~ImageCatcher()
        {
            if (w_bmp is not null)
            {
                w_bmp.Dispose();
            }
        }
    }
}
