namespace DSDrawing.Data
{
	/// <summary>
	/// How the eraser removes ink: the part of a stroke under it, or whole strokes it touches.
	/// </summary>
	public enum EraserType
	{
		EraseByPoint,
		EraseByStroke
	}
}
