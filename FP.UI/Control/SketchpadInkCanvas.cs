using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using DSDrawing.Data.Model.Tools;
using FP.Core.ViewModel;

namespace FP.UI.Control
{
	/// <summary>
	/// The sketchpad: an InkCanvas that follows the tool palette's FPToolsViewModel, and draws
	/// the strokes of the shape and text tools itself.
	/// </summary>
	public class SketchpadInkCanvas : InkCanvas
	{
		private FPToolsViewModel _tools;
		private ShapeTool _shapeTool;
		private Point _shapeStart;

		public SketchpadInkCanvas()
		{
			CommandBindings.Add(new CommandBinding(SketchpadCommands.Clear, (sender, e) => Strokes.Clear()));
			Loaded += SketchpadInkCanvas_Loaded;
		}

		private void SketchpadInkCanvas_Loaded(object sender, RoutedEventArgs e)
		{
			if (_tools != null)
				return;

			_tools = ((FreehandPainterViewModel) Application.Current.MainWindow.DataContext).ArtworkSectionViewModel.ToolsViewModel;
			_tools.PropertyChanged += Tools_PropertyChanged;
			// Replaced once, after ArtworkView has hooked DefaultDrawingAttributesReplaced, so that
			// its handler follows this object; colour and size change it from here on.
			DefaultDrawingAttributes = new DrawingAttributes();
			Tools_PropertyChanged(_tools, new PropertyChangedEventArgs("SelectedTool"));
		}

		private void Tools_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DefaultDrawingAttributes.Color = _tools.ToolColor;
			DefaultDrawingAttributes.Width = _tools.BrushSize;
			DefaultDrawingAttributes.Height = _tools.BrushSize;
			if (e.PropertyName != "SelectedTool" && e.PropertyName != "EraserSize")
				return;

			// The text and shape tools draw through the mouse handlers below.
			InkCanvasEditingMode mode = InkCanvasEditingMode.None;
			if (_tools.SelectedTool is BrushTool)
				mode = InkCanvasEditingMode.Ink;
			else if (_tools.SelectedTool is PointEraserTool)
				mode = InkCanvasEditingMode.EraseByPoint;
			else if (_tools.SelectedTool is EraserTool)
				mode = InkCanvasEditingMode.EraseByStroke;
			else if (_tools.SelectedTool is LassoSelectionTool)
				mode = InkCanvasEditingMode.Select;

			// A new EraserShape takes effect only when the editing mode is set anew.
			EraserShape = new EllipseStylusShape(_tools.EraserSize, _tools.EraserSize);
			EditingMode = InkCanvasEditingMode.None;
			EditingMode = mode;
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (_tools == null || EditingMode != InkCanvasEditingMode.None)
				return;

			if (_tools.SelectedTool is ShapeTool)
			{
				_shapeTool = (ShapeTool) _tools.SelectedTool;
				_shapeStart = e.GetPosition(this);
				CaptureMouse();
			}
			else if (_tools.SelectedTool is TextTool)
				AddTextBox((TextTool) _tools.SelectedTool, e.GetPosition(this));
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			if (_shapeTool == null)
				return;

			Strokes.Add(_shapeTool.CreateStroke(_shapeStart, e.GetPosition(this), DefaultDrawingAttributes));
			_shapeTool = null;
			ReleaseMouseCapture();
		}

		/// <summary>
		/// The user types at the clicked point; when the box loses focus its text becomes strokes.
		/// </summary>
		private void AddTextBox(TextTool textTool, Point position)
		{
			var textBox = new TextBox {AcceptsReturn = true, FontSize = 24, MinWidth = 40};
			SetLeft(textBox, position.X);
			SetTop(textBox, position.Y);
			textBox.Loaded += (sender, e) => textBox.Focus();
			textBox.LostKeyboardFocus += (sender, e) =>
			{
				Children.Remove(textBox);
				var text = new FormattedText(textBox.Text, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
					new Typeface(textBox.FontFamily, textBox.FontStyle, textBox.FontWeight, textBox.FontStretch),
					textBox.FontSize, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
				StrokeCollection strokes = textTool.CreateStrokes(text, position, DefaultDrawingAttributes);
				if (strokes.Count > 0)
					Strokes.Add(strokes);
			};
			Children.Add(textBox);
		}
	}
}
