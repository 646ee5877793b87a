/*
 * Code-behind for the layer view control; its constructor only loads the XAML layout, and it adds
 * no behavior of its own.
 */
using System.Windows;
using FP.Core;
using FP.Core.ViewModel;
using DSDrawing.Core.ViewModel;
using FileManager;

namespace FP.UI.View
{
    /// <summary>
    /// Interaction logic for LayerView.xaml
    /// </summary>
    public partial class LayerView : System.Windows.Controls.UserControl
    {
        public LayerView()
        {
            InitializeComponent();
        }
    }
}
