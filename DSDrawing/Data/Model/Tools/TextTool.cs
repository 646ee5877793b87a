using System.Collections.Generic;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace DSDrawing.Data.Model.Tools
{
	/// <summary>
	/// Writes text on the sketchpad as strokes, so it is saved and exported with the artwork.
	/// </summary>
	public class TextTool : DrawingTool
	{
		/// <summary>
		/// The outlines of the text's glyphs at origin, one thin stroke each, in the attributes'
		/// colour; text without glyphs gives no strokes.
		/// </summary>
		public StrokeCollection CreateStrokes(FormattedText text, Point origin, DrawingAttributes attributes)
		{
			DrawingAttributes outline = attributes.Clone();
			outline.Width = 1;
			outline.Height = 1;

			var strokes = new StrokeCollection();
			foreach (PathFigure figure in text.BuildGeometry(origin).GetFlattenedPathGeometry().Figures)
			{
				var points = new List<Point> {figure.StartPoint};
				foreach (PathSegment segment in figure.Segments)
				{
					if (segment is PolyLineSegment)
						points.AddRange(((PolyLineSegment) segment).Points);
					else if (segment is LineSegment)
						points.Add(((LineSegment) segment).Point);
				}

				if (figure.IsClosed)
					points.Add(figure.StartPoint);
				strokes.Add(new Stroke(new StylusPointCollection(points), outline));
			}

			return strokes;
		}
	}
}
