using System.Windows.Controls;

namespace FP.UI.Control
{
	/// <summary>
	/// The tool bar under the drawing tools in the artwork section.
	/// </summary>
	public class OptionToolBar : ToolBar
	{
	}
}
