using System.Windows.Input;

namespace FP.UI.Control
{
	/// <summary>
	/// Commands of the sketchpad; SketchpadInkCanvas handles them, and ArtworkView matches them by
	/// Text.
	/// </summary>
	public static class SketchpadCommands
	{
		private static readonly RoutedUICommand _clear = new RoutedUICommand("C_lear", "Clear", typeof(SketchpadCommands));

		public static RoutedUICommand Clear
		{
			get { return _clear; }
		}
	}
}
