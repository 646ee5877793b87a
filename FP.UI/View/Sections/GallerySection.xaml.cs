using System.Windows;
using System.Windows.Controls;

namespace FP.UI.View.Sections
{
    /// <summary>
    /// Interaction logic for GallerySection.xaml
    /// </summary>
    public partial class GallerySection : UserControl
    {
        /// <summary>
        /// Builds the gallery section from its XAML alone.
        /// </summary>
        public GallerySection()
        {
            InitializeComponent();
        }
    }
}
