using System.IO;
using System.Windows.Ink;

namespace FP.Core
{
	/// <summary>
	/// A picture: its strokes, and the file it was opened from or saved to (null until then).
	/// </summary>
	public class Artwork
	{
		public Artwork()
		{
			Strokes = new StrokeCollection();
		}

		public StrokeCollection Strokes { get; set; }

		public string FilePath { get; set; }

		/// <summary>
		/// True from a change of the strokes until they are saved.
		/// </summary>
		public bool IsModified { get; set; }

		/// <summary>
		/// The file's name without its extension; "Untitled" while there is no file.
		/// </summary>
		public string Name
		{
			get { return FilePath == null ? "Untitled" : Path.GetFileNameWithoutExtension(FilePath); }
		}
	}
}
