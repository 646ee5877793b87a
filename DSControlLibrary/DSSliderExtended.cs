using System.Windows.Controls;

namespace DSControlLibrary
{
	/// <summary>
	/// The slider of the drawing tools' palette.
	/// </summary>
	public class DSSliderExtended : Slider
	{
	}
}
