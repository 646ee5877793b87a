/*
 * Publishes, through the CurrentSketchpad dependency property, the ink canvas of the ArtworkView
 * that most recently raised Loaded, so other elements can bind to it.
 */
using System.Windows;
using System.Windows.Controls;
using FP.UI.Control;

namespace FP.UI.View
{
	/// <summary>
	///     Interaction logic for ArtworkListView.xaml
	/// </summary>
	public partial class ArtworkListView : UserControl
	{
		/// <summary>
		/// Defaults to null until the first ArtworkView loads.
		/// </summary>
		public static readonly DependencyProperty CurrentSketchpadProperty = DependencyProperty.Register("CurrentSketchpad", typeof (SketchpadInkCanvas), typeof (ArtworkListView), new UIPropertyMetadata(null));

		public ArtworkListView()
		{
			InitializeComponent();
		}

		internal SketchpadInkCanvas CurrentSketchpad
		{
			get { return (SketchpadInkCanvas) GetValue(CurrentSketchpadProperty); }
			set { SetValue(CurrentSketchpadProperty, value); }
		}

		//Select only displayed artwork
		private void artworkView_Loaded(object sender, RoutedEventArgs e)
		{
			// Each loaded view overwrites the value, so the last view to load wins.
			CurrentSketchpad = (sender as ArtworkView).sketchpadInkCanvas;
		}
	}
}
