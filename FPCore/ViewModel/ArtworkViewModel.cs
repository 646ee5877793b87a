using System.Windows.Ink;
using DSDrawing.Core.ViewModel;

namespace FP.Core.ViewModel
{
	/// <summary>
	/// One artwork on the sketchpad. The sketchpad edits Strokes, its own collection of the
	/// artwork's strokes; CollectStroke and RemoveStrokes keep the artwork's collection in step.
	/// </summary>
	public class ArtworkViewModel : ViewModelBase
	{
		public ArtworkViewModel(Artwork artwork)
		{
			Artwork = artwork;
			Strokes = new StrokeCollection(artwork.Strokes);
		}

		public Artwork Artwork { get; private set; }

		public StrokeCollection Strokes { get; private set; }

		public void CollectStroke(StrokeCollection strokes)
		{
			Artwork.Strokes.Add(strokes);
			Artwork.IsModified = true;
		}

		public void RemoveStrokes(StrokeCollection strokes)
		{
			Artwork.Strokes.Remove(strokes);
			Artwork.IsModified = true;
		}
	}
}
