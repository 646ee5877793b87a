using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;

namespace DSDrawing.Data.Model.Tools
{
	/// <summary>
	/// Draws a shape as one stroke, from where the mouse is pressed to where it is released.
	/// </summary>
	public abstract class ShapeTool : DrawingTool
	{
		public Stroke CreateStroke(Point start, Point end, DrawingAttributes attributes)
		{
			return new Stroke(new StylusPointCollection(GetOutline(start, end)), attributes.Clone());
		}

		protected abstract IEnumerable<Point> GetOutline(Point start, Point end);
	}

	public class LineTool : ShapeTool
	{
		protected override IEnumerable<Point> GetOutline(Point start, Point end)
		{
			return new[] {start, end};
		}
	}

	/// <summary>
	/// The rectangle whose opposite corners are the two points.
	/// </summary>
	public class RectangleTool : ShapeTool
	{
		protected override IEnumerable<Point> GetOutline(Point start, Point end)
		{
			return new[] {start, new Point(end.X, start.Y), end, new Point(start.X, end.Y), start};
		}
	}

	/// <summary>
	/// The ellipse that fills the rectangle between the two points, closed, in 72 steps.
	/// </summary>
	public class CircleTool : ShapeTool
	{
		protected override IEnumerable<Point> GetOutline(Point start, Point end)
		{
			double radiusX = Math.Abs(end.X - start.X) / 2;
			double radiusY = Math.Abs(end.Y - start.Y) / 2;
			var centre = new Point((start.X + end.X) / 2, (start.Y + end.Y) / 2);
			for (int step = 0; step <= 72; step++)
			{
				double angle = step * Math.PI / 36;
				yield return new Point(centre.X + radiusX * Math.Cos(angle), centre.Y + radiusY * Math.Sin(angle));
			}
		}
	}
}
