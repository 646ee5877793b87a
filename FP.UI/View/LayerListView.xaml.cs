using System.Windows.Controls;

namespace FP.UI.View
{
	/// <summary>
	/// Interaction logic for LayerListView.xaml
	/// </summary>
	public partial class LayerListView : UserControl
	{
		/// <summary>
		/// Holds only the lstLayers list box declared in its XAML.
		/// </summary>
		public LayerListView()
		{
			this.InitializeComponent();
		}
	}
}
