namespace DpWpf
{
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media.Imaging;

	using DpWpf.Core;

	using Color = System.Windows.Media.Color;
	using Point = System.Windows.Point;
	using Size = System.Windows.Size;

	public static class Extensions
	{
		public const double SCROLL_BAR_SIZE = 17;

		//Methods for Point
		public static Point vswDivide(this Point me,Point divider)
		{
			return new Point(me.X/divider.X,me.Y/divider.Y);
		}
		public static Point vswDivide(this Point me,double scalar)
		{
			return new Point(me.X / scalar, me.Y / scalar);
		}
		public static Point vswMultiply(this Point me, Point other)
		{
			return new Point(me.X * other.X, me.Y * other.Y);
		}
		public static Point vswMultiply(this Point me, double scalar)
		{
			return new Point(me.X * scalar, me.Y * scalar);
		}
		//ScrollViewer
		public static Point vswGetScrollRatio(this ScrollViewer me)
		{
			// An axis with nothing to scroll (zero ScrollableWidth or ScrollableHeight) gives 0,
			// the only offset it can have, rather than the NaN of 0/0.
			return new Point(me.ScrollableWidth > 0 ? me.HorizontalOffset / me.ScrollableWidth : 0, me.ScrollableHeight > 0 ? me.VerticalOffset / me.ScrollableHeight : 0);
		}
		/// <summary>
		/// Ratio is 0 to 1 per axis, the inverse of vswGetScrollRatio, so a view can keep its
		/// relative position after the extent changes.
		/// </summary>
		public static void vswSetScrollRatio(this ScrollViewer me, Point ratio)
		{
			me.ScrollToHorizontalOffset(me.ScrollableWidth*ratio.X);
			me.ScrollToVerticalOffset(me.ScrollableHeight * ratio.Y);
		}
		/// <summary>
		/// Assumes the vertical bar takes SCROLL_BAR_SIZE (17 px) of the width whenever content
		/// overflows vertically, and the horizontal bar as much of the height whenever it
		/// overflows horizontally.
		/// </summary>
		public static double vswActualWidthWithoudScrollBar(this ScrollViewer me)
		{
			if (me.ScrollableHeight > 0)
				return me.ActualWidth - SCROLL_BAR_SIZE;
			else
				return me.ActualWidth;
		}
		public static double vswActualHeightWithoudScrollBar(this ScrollViewer me)
		{
			if (me.ScrollableWidth > 0)
				return me.ActualHeight - SCROLL_BAR_SIZE;
			else
				return me.ActualHeight;
		}
		/// <summary>
		/// Bounds are given as centre and size: offset 100 with a visible width of 400 gives centre
		/// X 300.
		/// </summary>
		public static Bounds vswGetScrollContentBounds(this ScrollViewer me)
		{
			var size = new Point(me.vswActualWidthWithoudScrollBar(), me.vswActualHeightWithoudScrollBar());
			return new Bounds(new Point(me.HorizontalOffset+size.X*0.5, me.VerticalOffset+size.Y*0.5), size);
		}
		/// <summary>
		/// Whole scrollable extent, centred at half its width and height.
		/// </summary>
		public static Bounds vswGetBounds(this ScrollViewer me)
		{
			return new Bounds(new Point(me.ExtentWidth*0.5,me.ExtentHeight*0.5), new Point(me.ExtentWidth,me.ExtentHeight));
		}

		//Methods for System.Drawing.Color
		public static Color vswGetWpfColor(this System.Drawing.Color me)
		{
			return Color.FromArgb(me.A, me.R, me.G, me.B);
		}
		//Methods for System.Windows.Media.Color
		public static System.Drawing.Color vswGetSystemColor(this Color me)
		{
			return System.Drawing.Color.FromArgb(me.A, me.R, me.G, me.B);
		}

		//Methods for bitmap
		public static BitmapImage ToBitmapImage(this Bitmap bitmap)
		{
			// OnLoad reads the PNG fully in EndInit, so the stream can be disposed on return;
			// Freeze lets the image be used from other threads.
			using (MemoryStream memory = new MemoryStream())
			{
				bitmap.Save(memory, ImageFormat.Png);
				memory.Position = 0;
				BitmapImage bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				bitmapImage.StreamSource = memory;
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.EndInit();
				bitmapImage.Freeze();

				return bitmapImage;
			}
		}
	}
}
