/*
 * Draws a line on a DrawingContext after passing it through CorrectForRender, so callers get the
 * corrected endpoints.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Diagram {
	static class DrawingContextExtensions {
		public static void DrawCorrectedLine(this DrawingContext drawingContext, Pen pen, AxisLine line) {
			line = line.CorrectForRender();
			drawingContext.DrawLine(pen, line.From, line.To);
		}
	}
}
