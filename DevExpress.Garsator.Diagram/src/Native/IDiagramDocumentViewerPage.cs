/*
 * Extends a document viewer page with the drawn diagram visual, its position and its print margin.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.DocumentViewer;

namespace DevExpress.Garsator.Diagram.Native {
	public interface IDiagramDocumentViewerPage : IPage {
		DrawingVisual Visual { get; }
		Point Position { get; }
		Thickness PrintMargin { get; }
	}
}
