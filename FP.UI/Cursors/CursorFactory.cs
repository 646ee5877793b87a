using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Cursors
{
	public static class CursorFactory
	{
		/// <summary>
		/// A cursor made from the element as drawn at its Width and Height, with that hotspot; the
		/// caller disposes it.
		/// </summary>
		public static Cursor CreateCursor(FrameworkElement element, int hotspotX, int hotspotY)
		{
			var size = new Size(element.Width, element.Height);
			element.Measure(size);
			element.Arrange(new Rect(size));
			var bitmap = new RenderTargetBitmap((int) Math.Ceiling(size.Width), (int) Math.Ceiling(size.Height), 96, 96,
				PixelFormats.Pbgra32);
			bitmap.Render(element);

			var encoder = new PngBitmapEncoder();
			encoder.Frames.Add(BitmapFrame.Create(bitmap));
			var image = new MemoryStream();
			encoder.Save(image);

			// A .cur file: its header, one directory entry with the hotspot, then the PNG image
			// after those 22 bytes. A size of 256 is written as 0.
			var cursor = new MemoryStream();
			var writer = new BinaryWriter(cursor);
			writer.Write((short) 0);
			writer.Write((short) 2);
			writer.Write((short) 1);
			writer.Write((byte) bitmap.PixelWidth);
			writer.Write((byte) bitmap.PixelHeight);
			writer.Write((short) 0);
			writer.Write((short) hotspotX);
			writer.Write((short) hotspotY);
			writer.Write((int) image.Length);
			writer.Write(22);
			writer.Write(image.ToArray());
			cursor.Position = 0;
			return new Cursor(cursor);
		}
	}
}
