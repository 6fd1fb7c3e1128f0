/*
 * Lists where a diagram is drawn: on canvas, in print, or exported to an image or a PDF.
 */
namespace DevExpress.Garsator.Diagram {

	public enum DiagramDrawingContext {
		Canvas,
		Print,
		ExportToImage,
		ExportToPdf
	}
}
