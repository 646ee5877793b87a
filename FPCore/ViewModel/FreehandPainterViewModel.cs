/*
 * Builds the artwork section's view model once, in the constructor, and offers it with a private
 * setter to the window's bindings.
 */
using DSDrawing.Core.ViewModel;
using FP.Core.ViewModel.SectionsViewModel;

namespace FP.Core.ViewModel
{
	/// <summary>
	/// The main window's view model.
	/// </summary>
	public class FreehandPainterViewModel : ViewModelBase
	{
		public FreehandPainterViewModel()
		{
			ArtworkSectionViewModel = new ArtworkSectionViewModel();
		}

		public ArtworkSectionViewModel ArtworkSectionViewModel { get; private set; }
	}
}
