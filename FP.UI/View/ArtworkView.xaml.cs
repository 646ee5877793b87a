/*
 * Code-behind for the drawing surface. It forwards stroke additions and removals from the ink
 * canvas to the artwork view model, builds a ring cursor scaled to brush size and screen DPI, and
 * adjusts tool selection after paste, clear and delete. Handlers move to each replacement stroke
 * collection and drawing-attributes object, so only the current instances report changes. The
 * screen scale is read on load and must be set before any cursor is built, and rebuilds requested
 * while the pointer is away wait for the next mouse enter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Cursors;
using FP.Core.ViewModel;
using FP.UI.Control;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using Matrix = System.Windows.Media.Matrix;
using Rectangle = System.Drawing.Rectangle;
using DSDrawing.Core.ViewModel;
using DSDrawing.Data.Model.Tools;

namespace FP.UI.View
{
	/// <summary>
	///     Interaction logic for ArtworkView.xaml
	/// </summary>
	public partial class ArtworkView : UserControl
	{
		#region Fields

		private readonly SolidColorBrush _brushDarkGrey = new SolidColorBrush(Color.FromArgb(200, 31, 31, 31));
		private readonly SolidColorBrush _brushWhiteGrey = new SolidColorBrush(Color.FromArgb(200, 255, 255, 255));
		private Cursor _circleCursor;
		private Ellipse _circleEllipseInner;
		private Ellipse _circleEllipseMain;
		private Ellipse _circleEllipseOuter;
		private Canvas _customCursorCanvas;
		private Brush _customCursorCanvasToCenterBrush;
		private Bitmap _destBitmap;
		private System.Drawing.Pen _destPen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 1f);
		private Rectangle _destRect;
		/// <summary>
		/// Set when drawing attributes change while the pointer is outside the canvas, and cleared
		/// once the cursor is rebuilt on MouseEnter.
		/// </summary>
		private bool _renewCircleCursor;
		/// <summary>
		/// Device pixels per device-independent unit, for example 1.5 at 144 DPI. Both stay 0 until
		/// GetMainWindowScale runs.
		/// </summary>
		private double _scaleX;
		private double _scaleY;
		private Cursor _selectBorderControlCursor;

		#endregion

		#region Constructors

		public ArtworkView()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// A null DataContext yields null, while a DataContext of another type makes this cast
		/// throw.
		/// </summary>
		private ArtworkViewModel ArtworkViewModel
		{
			get { return (ArtworkViewModel) DataContext; }
		}

		public FreehandPainterViewModel FreehandPainterViewModel
		{
			get { return Application.Current.MainWindow.DataContext as FreehandPainterViewModel; }
		}

		#endregion

		#region Methods

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// The scale must be read first, because UpdateCircleCursor multiplies the ring size by
			// it and would otherwise build a zero-size cursor.
			GetMainWindowScale();

			UpdateCircleCursor();
			UpdateBorderControlCursor();
		}

		private void sketchpadInkCanvas_StrokesReplaced(object sender, InkCanvasStrokesReplacedEventArgs e)
		{
			// Moving the handler means only the canvas's current stroke collection reports to the
			// view model.
			e.PreviousStrokes.StrokesChanged -= Strokes_StrokesChanged;
			sketchpadInkCanvas.Strokes.StrokesChanged += Strokes_StrokesChanged;
		}

		private void sketchpadInkCanvas_DefaultDrawingAttributesReplaced(object sender,
			DrawingAttributesReplacedEventArgs e)
		{
			//Replacing drawing attribute events
			e.PreviousDrawingAttributes.AttributeChanged -= DrawingAttributesChanged;
			// Without this, brush changes on the new attributes would never rebuild the cursor.
			sketchpadInkCanvas.DefaultDrawingAttributes.AttributeChanged += DrawingAttributesChanged;
		}

		private void sketchpadInkCanvas_EditingModeChanged(object sender, RoutedEventArgs e)
		{
			UpdateBorderControlCursor();
		}

		private void sketchpadInkCanvas_SelectionMovingOrResizing(object sender, InkCanvasSelectionEditingEventArgs e)
		{
			// Moving or resizing transforms strokes without adding or removing any, so
			// StrokesChanged does not fire and the artwork is marked modified here.
			ArtworkViewModel.Artwork.IsModified = true;
		}

		private void Strokes_StrokesChanged(object sender, StrokeCollectionChangedEventArgs e)
		{
			// Both branches can run for a single event; the null checks skip forwarding while no
			// DataContext is set.
			if (e.Added.Count > 0 && ArtworkViewModel != null)
				ArtworkViewModel.CollectStroke(e.Added);

			if (e.Removed.Count > 0 && ArtworkViewModel != null)
				ArtworkViewModel.RemoveStrokes(e.Removed);
		}

		/// <summary>
		/// On executing Paste activates the lasso selection tool; on Clear, or on Delete with all strokes selected, returns to the last drawing tool
		/// </summary>
		private void OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// Commands are matched by Text rather than by instance, so any RoutedUICommand with
			// the same text as Paste, Clear or Delete takes that branch.
			if ((e.Command is RoutedUICommand) == false)
				return;

			if ((e.Command as RoutedUICommand).Text == ApplicationCommands.Paste.Text)
				if (!(FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.SelectedTool is LassoSelectionTool))
					FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.SelectTool(typeof (LassoSelectionTool));

			if (((e.Command as RoutedUICommand).Text == SketchpadCommands.Clear.Text &&
				FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.SelectedTool.GetType() !=
				FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.LastDrawingTool))
				FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.SelectTool(
					FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.LastDrawingTool);

			//Clear artwork on Lasso selected all + delete
			if (((e.Command as RoutedUICommand).Text == ApplicationCommands.Delete.Text && sketchpadInkCanvas.Strokes.Count == sketchpadInkCanvas.GetSelectedStrokes().Count))
			{
				// On an empty canvas both counts are 0, so Delete still switches to the drawing
				// tool.
				FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.SelectTool(FreehandPainterViewModel.ArtworkSectionViewModel.ToolsViewModel.LastDrawingTool);
				// Clearing raises StrokesChanged, which hands the strokes to the view model as
				// removed.
				sketchpadInkCanvas.Strokes.Clear();
			}
		}

		private void UpdateBorderControlCursor()
		{
			if (sketchpadInkCanvas.EditingMode == InkCanvasEditingMode.Ink)
			{
				sketchpadInkCanvas.UseCustomCursor = true;
			}
			else
			{
				sketchpadInkCanvas.UseCustomCursor = false;
			}
		}

		private void UpdateCircleCursor()
		{
			// Only an ellipse tip gets a ring cursor; with any other tip the current cursor is
			// left unchanged.
			switch (sketchpadInkCanvas.DefaultDrawingAttributes.StylusTip)
			{
				case StylusTip.Ellipse:
					if (_circleCursor != null)
					{
						_circleCursor.Dispose();
						_circleCursor = null;
					}

					// The ellipses and their canvas are created once; later calls only resize and
					// recolour them.
					if (_circleEllipseMain == null)
					{
						_circleEllipseMain = new Ellipse();
						_circleEllipseOuter = new Ellipse();
						_circleEllipseInner = new Ellipse();
						_customCursorCanvas = new Canvas();

						_circleEllipseMain.StrokeThickness = 2;
						_circleEllipseOuter.StrokeThickness = 1;
						_circleEllipseInner.StrokeThickness = 2;

						_customCursorCanvas.Children.Add(_circleEllipseMain);
						_customCursorCanvas.Children.Add(_circleEllipseOuter);
						_customCursorCanvas.Children.Add(_circleEllipseInner);

						// Offsets of 1 and 3 centre the inner and outer rings, matching the 2 and
						// 6 subtracted from their sizes below.
						Canvas.SetLeft(_circleEllipseInner, 1);
						Canvas.SetTop(_circleEllipseInner, 1);
						Canvas.SetLeft(_circleEllipseOuter, 3);
						Canvas.SetTop(_circleEllipseOuter, 3);

						if (_customCursorCanvasToCenterBrush == null)
							_customCursorCanvasToCenterBrush =
								(Brush)
									FindResource(
										"SketchpadCustomCursorCanvasToCenterBrushMinSize");
						_customCursorCanvas.SnapsToDevicePixels = true;
					}

					// The ring is 6 units wider than the brush, scaled to device pixels and then
					// rounded up. For example, a 10-unit brush at scale 1.25 gives (10+6)*1.25 =
					// 20, with an inner ring of 18 and an outer ring of 14.
					_circleEllipseMain.Height = sketchpadInkCanvas.DefaultDrawingAttributes.Height + 6;
					_circleEllipseMain.Height *= _scaleY;
					_circleEllipseMain.Width = sketchpadInkCanvas.DefaultDrawingAttributes.Width + 6;
					_circleEllipseMain.Width *= _scaleX;

					// A white inner ring between two dark rings gives the outline contrast on both
					// light and dark backgrounds.
					_circleEllipseMain.Stroke = new SolidColorBrush(Color.FromArgb(255, 71, 71, 71));
					_circleEllipseInner.Stroke = Brushes.White;
					_circleEllipseOuter.Stroke = _circleEllipseMain.Stroke;

					_circleEllipseMain.Height = Math.Ceiling(_circleEllipseMain.Height);
					_circleEllipseMain.Width = Math.Ceiling(_circleEllipseMain.Width);

					_customCursorCanvas.Height = _circleEllipseMain.Height;
					_customCursorCanvas.Width = _circleEllipseMain.Width;

					_circleEllipseInner.Height = _circleEllipseMain.Height - 2;
					_circleEllipseInner.Width = _circleEllipseMain.Width - 2;
					_circleEllipseOuter.Height = _circleEllipseMain.Height - 6;
					_circleEllipseOuter.Width = _circleEllipseMain.Width - 6;

					_circleEllipseMain.Visibility = Visibility.Visible;
					_circleEllipseInner.Visibility = Visibility.Visible;
					_circleEllipseOuter.Visibility = Visibility.Visible;

					_customCursorCanvas.Background = Brushes.Transparent;

					// Only the unscaled height is tested. Brushes up to 7 units tall get a fixed
					// 26 by 26 canvas painted with the resource brush, and all rings are hidden.
					if (sketchpadInkCanvas.DefaultDrawingAttributes.Height <= 7)
					{
						_customCursorCanvas.Height = 26;
						_customCursorCanvas.Width = 26;
						_customCursorCanvas.Background = _customCursorCanvasToCenterBrush;

						_circleEllipseInner.Visibility = Visibility.Hidden;
						_circleEllipseMain.Visibility = Visibility.Hidden;
						_circleEllipseOuter.Visibility = Visibility.Hidden;
					}

					// The hotspot is the canvas centre, for example 13,13 for the small-brush
					// canvas, so strokes begin under the middle of the cursor.
					_circleCursor = CursorFactory.CreateCursor(_customCursorCanvas, (int) (_customCursorCanvas.Width/2),
						(int) (_customCursorCanvas.Height/2));
					sketchpadInkCanvas.Cursor = _circleCursor;

					break;
			}
		}

		private void UpdateSelectBorderControlCursor()
		{
			var selectBorderControlCursor = (Path) FindResource("SelectBorderControlCursor");
			selectBorderControlCursor.Stroke = Brushes.Black;
			_selectBorderControlCursor = CursorFactory.CreateCursor(selectBorderControlCursor, 5, 5);
		}

		private Bitmap CreateCircleCursorBitmap(int width, int height, System.Drawing.Color colorCircle)
		{
			// The bitmap is 6 pixels larger in each direction than the ellipse, leaving room for
			// the outline.
			_destBitmap = new Bitmap(width + 6, height + 6);
			_destPen.Color = colorCircle;
			_destRect.Height = height;
			_destRect.Width = width;

			using (Graphics cursorGraphics = Graphics.FromImage(_destBitmap))
			{
				cursorGraphics.SmoothingMode = SmoothingMode.AntiAlias;

				cursorGraphics.FillEllipse(_destPen.Brush, _destRect);

				// A fill with any channel below 30 gets a white outline, for example 20,200,200.
				// Otherwise the outline is dark grey with alpha 1.
				if (NotNeedBorder(_destPen.Color))
					_destPen.Color = System.Drawing.Color.White;
				else
					_destPen.Color = System.Drawing.Color.FromArgb(1, 31, 31, 31);

				cursorGraphics.DrawEllipse(_destPen, _destRect);
			}

			return _destBitmap;
		}

		private System.Drawing.Color ConvertColor(System.Windows.Media.Color color)
		{
			return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
		}

		private bool NotNeedBorder(System.Drawing.Color color)
		{
			// Returns true when any single channel is under 30, so 29,255,255 gives true and
			// 30,30,30 gives false.
			if (color.R < 30 || color.G < 30 || color.B < 30)
				return true;

			return false;
		}

		private bool NotNeedBorder(Color color)
		{
			if (color.R < 30 || color.G < 30 || color.B < 30)
				return true;

			return false;
		}

		private void GetMainWindowScale()
		{
			Window mainWindow = Application.Current.MainWindow;
			if (mainWindow == null)
			{
				_scaleX = 1;
				_scaleY = 1;
				return;
			}

			PresentationSource ps = PresentationSource.FromVisual(mainWindow);
			// The diagonal of TransformToDevice holds the horizontal and vertical DPI scale.
			Matrix m = ps.CompositionTarget.TransformToDevice;
			_scaleX = m.M11;
			_scaleY = m.M22;
		}

		private void DrawingAttributesChanged(object sender, PropertyDataChangedEventArgs e)
		{
			// The cursor is rebuilt only while the pointer is over the canvas; otherwise the flag
			// defers the rebuild, so several changes made elsewhere cost one rebuild.
			if (sketchpadInkCanvas.IsMouseOver)
				UpdateCircleCursor();
			else
				_renewCircleCursor = true;
		}

		private void sketchpadInkCanvas_MouseEnter(object sender, MouseEventArgs e)
		{
			if (_renewCircleCursor)
			{
				UpdateCircleCursor();

				_renewCircleCursor = false;
			}
		}

		private void CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
		}

		/// <summary>
		/// Check if the top button was down when user pressed head button. If so then ignore the head button event.
		/// </summary>
		private void sketchpadInkCanvas_PreviewStylusDown(object sender, StylusDownEventArgs e)
		{
			// Only tip and barrel buttons are considered, checked in collection order.
			var tipButtonDown = false;
			foreach (StylusButton button in e.StylusDevice.StylusButtons)
			{
				if (button.Guid == StylusPointProperties.TipButton.Id || button.Guid == StylusPointProperties.BarrelButton.Id)
				{
					// A second down button after the first marks the event handled, so the canvas
					// receives no stylus-down when both buttons are pressed at once.
					if (tipButtonDown && button.StylusButtonState == StylusButtonState.Down)
					{
						e.Handled = true;
						return;
					}
					if (button.StylusButtonState == StylusButtonState.Down) tipButtonDown = true;
				}
			}
		}

		#endregion
	}
}
