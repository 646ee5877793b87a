using System;
using System.IO;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace FileManager
{
	/// <summary>
	/// Reads, writes and exports artworks. An artwork file holds the strokes in Ink Serialized
	/// Format.
	/// </summary>
	public static class ArtworkFile
	{
		public const string Extension = ".isf";

		public static bool HasArtworkExtension(string path)
		{
			return string.Equals(Path.GetExtension(path), Extension, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Throws when the file can't be read or its content is not ink.
		/// </summary>
		public static StrokeCollection Read(string path)
		{
			using (FileStream stream = File.OpenRead(path))
				return new StrokeCollection(stream);
		}

		public static void Write(StrokeCollection strokes, string path)
		{
			using (FileStream stream = File.Create(path))
				strokes.Save(stream);
		}

		/// <summary>
		/// Draws the strokes on white, from the sketchpad's origin to their right and bottom edge,
		/// and writes that picture in the format.
		/// </summary>
		public static void Export(StrokeCollection strokes, string path, ExportFormat format)
		{
			Rect bounds = strokes.GetBounds();
			var visual = new DrawingVisual();
			using (DrawingContext context = visual.RenderOpen())
			{
				context.DrawRectangle(Brushes.White, null, new Rect(0, 0, bounds.Right, bounds.Bottom));
				strokes.Draw(context);
			}

			var bitmap = new RenderTargetBitmap((int) Math.Ceiling(bounds.Right), (int) Math.Ceiling(bounds.Bottom), 96, 96,
				PixelFormats.Pbgra32);
			bitmap.Render(visual);

			BitmapEncoder encoder = CreateEncoder(format);
			encoder.Frames.Add(BitmapFrame.Create(bitmap));
			using (FileStream stream = File.Create(path))
				encoder.Save(stream);
		}

		private static BitmapEncoder CreateEncoder(ExportFormat format)
		{
			switch (format)
			{
				case ExportFormat.Jpeg:
					return new JpegBitmapEncoder();
				case ExportFormat.Gif:
					return new GifBitmapEncoder();
				case ExportFormat.Png:
					return new PngBitmapEncoder();
				case ExportFormat.Tiff:
					return new TiffBitmapEncoder();
				default:
					return new BmpBitmapEncoder();
			}
		}
	}
}
