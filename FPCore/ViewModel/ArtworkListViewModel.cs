using DSDrawing.Core.ViewModel;

namespace FP.Core.ViewModel
{
	/// <summary>
	/// The artworks shown: the sketchpad shows CurrentArtwork.
	/// </summary>
	public class ArtworkListViewModel : ViewModelBase
	{
		private ArtworkViewModel _currentArtwork;

		public ArtworkViewModel CurrentArtwork
		{
			get { return _currentArtwork; }
			set { Set(ref _currentArtwork, value); }
		}
	}
}
