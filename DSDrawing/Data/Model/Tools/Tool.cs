namespace DSDrawing.Data.Model.Tools
{
	/// <summary>
	/// A tool of the palette; the sketchpad acts on the one that is selected.
	/// </summary>
	public abstract class Tool
	{
	}

	/// <summary>
	/// A tool that draws with the palette's colour.
	/// </summary>
	public abstract class DrawingTool : Tool
	{
	}

	/// <summary>
	/// Draws ink with the brush size.
	/// </summary>
	public class BrushTool : DrawingTool
	{
	}

	public abstract class EraserTool : Tool
	{
	}

	/// <summary>
	/// Erases the part of the strokes under it, with the eraser size.
	/// </summary>
	public class PointEraserTool : EraserTool
	{
	}

	/// <summary>
	/// Erases each stroke it touches whole.
	/// </summary>
	public class StrokeEraserTool : EraserTool
	{
	}

	/// <summary>
	/// Selects the strokes it encircles, to move, resize, cut or copy them.
	/// </summary>
	public class LassoSelectionTool : Tool
	{
	}
}
