using System;
using System.Windows.Input;
using System.Windows.Media;
using DSDrawing.Core.ViewModel;
using DSDrawing.Data;
using DSDrawing.Data.Model.Tools;

namespace FP.Core.ViewModel
{
	/// <summary>
	/// The tool palette: the selected tool, the eraser type, the colour and the two sizes the
	/// sketchpad follows.
	/// </summary>
	public class FPToolsViewModel : ViewModelBase
	{
		private Tool _selectedTool;
		private Color _toolColor = Colors.Black;
		private double _brushSize = 4;
		private double _eraserSize = 10;

		public FPToolsViewModel()
		{
			LastDrawingTool = typeof(BrushTool);
			SelectToolCommand = new RelayCommand(toolType => SelectTool((Type) toolType));
			SelectEraserTypeCommand = new RelayCommand(eraserType =>
			{
				EraserType = (EraserType) eraserType;
				SelectTool(EraserType == EraserType.EraseByPoint ? typeof(PointEraserTool) : typeof(StrokeEraserTool));
			});
			// A colour can be set once the palette has selected its first tool.
			SelectToolColorCommand = new RelayCommand(color => ToolColor = (Color) color, color => SelectedTool != null);
		}

		/// <summary>
		/// Raises PropertyChanged on every selection, also of the same tool, so the sketchpad
		/// applies it again after it switched itself to selecting.
		/// </summary>
		public Tool SelectedTool
		{
			get { return _selectedTool; }
			private set { Set(ref _selectedTool, value); }
		}

		/// <summary>
		/// The type of the last selected tool that draws.
		/// </summary>
		public Type LastDrawingTool { get; private set; }

		/// <summary>
		/// The eraser the E key and the eraser button select.
		/// </summary>
		public EraserType EraserType { get; private set; }

		/// <summary>
		/// The colour the brush, shape and text tools draw with.
		/// </summary>
		public Color ToolColor
		{
			get { return _toolColor; }
			private set { Set(ref _toolColor, value); }
		}

		public double BrushSize
		{
			get { return _brushSize; }
			set { Set(ref _brushSize, value); }
		}

		public double EraserSize
		{
			get { return _eraserSize; }
			set { Set(ref _eraserSize, value); }
		}

		/// <summary>
		/// Takes the Type of a tool.
		/// </summary>
		public ICommand SelectToolCommand { get; private set; }

		/// <summary>
		/// Takes an EraserType, remembers it and selects that eraser.
		/// </summary>
		public ICommand SelectEraserTypeCommand { get; private set; }

		/// <summary>
		/// Takes a System.Windows.Media.Color.
		/// </summary>
		public ICommand SelectToolColorCommand { get; private set; }

		public void SelectTool(Type toolType)
		{
			if (typeof(DrawingTool).IsAssignableFrom(toolType))
				LastDrawingTool = toolType;
			SelectedTool = (Tool) Activator.CreateInstance(toolType);
		}
	}
}
