/*
 * Renders a spreadsheet chart into a WPF visual by hosting it in a ContentPresenter sized to the
 * drawing bounds. The constructor computes the chart's shape geometry from its shape properties
 * and the bounds, then initializes the base renderer with a transparent fill and no pen.
 * CreateVisualCore temporarily adds the group black-and-white print flag to the chart, lays the
 * chart out in the presenter, and restores the flag afterwards. RenderSuccess tells whether that
 * layout step succeeded.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Spreadsheet.Internal.FloatingObjectsContainer;
using DevExpress.Office;
using DevExpress.Office.Drawing;
using DevExpress.Office.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class ChartRenderer : DrawingRendererBase {
		readonly Chart chart;
		public ChartRenderer(Chart chart, Size size) : this(chart, size, false, false) {
		}
		public ChartRenderer(Chart chart, Size size, bool groupShapeBlackAndWhitePrintMode, bool imageServiceMode) : base(size, 0.0f, 0.0f, groupShapeBlackAndWhitePrintMode) {
			this.chart = chart;
			this.ImageServiceMode = imageServiceMode;
			// Bounds comes from the base constructor, so the geometry is built for the size passed
			// in.
			Initialize(Bounds);
		}
		public bool RenderSuccess { get; private set; }
		protected override DrawingObject DrawingObject { get { return chart.DrawingObject; } }
		protected override ShapeProperties ShapeProperties { get { return chart.ShapeProperties; } }
		protected override ShapeStyle ShapeStyle { get { return null; } }
		protected internal override bool ApplyGroupFill { get { return false; } }
		protected bool ImageServiceMode { get; set; }
		void Initialize(Rect bounds) {
			ModelShapeCustomGeometry geometry = GetCalculatedGeometry(chart, chart.GetCalculatedGeometry);
			Geometry shapeGeometry = WpfDrawingShapeHelper.CalculateShapeLayoutInfo(chart.ShapeProperties, geometry, bounds);
			ShapeGeometryInfo shapeGeometryInfo = new ShapeGeometryInfo(shapeGeometry);
			InitializeCore(shapeGeometryInfo, Brushes.Transparent, null);
		}
		/// <summary>
		/// Returning the shadow container unchanged means no reflection visual is added for charts.
		/// </summary>
		protected override ContainerVisual CreateReflectionVisual(ContainerVisual shadowContainer) {
			return shadowContainer;
		}
		protected override DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered) {
			bool blackAndWhiteMode = chart.BlackAndWhiteMode;
			// The OR keeps a flag the chart already had; the finally block restores the original
			// value even if layout throws.
			chart.BlackAndWhiteMode |= GroupShapeBlackAndWhitePrintMode;
			try {
				DrawingVisual visual = new DrawingVisual();
				ContentPresenter presenter = new ContentPresenter();
				Rect relativeBounds = bounds;
				DocumentModel model = chart.DocumentModel;
				// When layout units are not pixels, the presenter is scaled up by the DPI ratio
				// and the bounds scaled down by it, e.g. ratio 2 gives ScaleTransform(2, 2) and
				// 400x300 bounds become 200x150.
				if (ImageServiceMode && model.LayoutUnit != DocumentLayoutUnit.Pixel) {
					double dpi = model.LayoutUnitConverter.Dpi / DocumentModel.Dpi;
					presenter.LayoutTransform = new ScaleTransform(dpi, dpi);
					relativeBounds.Scale(1 / dpi, 1 / dpi);
				}
				if (ChartBoxHelper.TryMeasureChartCore(chart, relativeBounds, presenter)) {
					presenter.Measure(bounds.Size);
					presenter.Arrange(bounds);
					presenter.UpdateLayout();
					// On failure RenderSuccess stays false, yet the empty presenter is still added
					// to the visual.
					RenderSuccess = true;
				}
				visual.Children.Add(presenter);
				return visual;
			} finally {
				chart.BlackAndWhiteMode = blackAndWhiteMode;
			}
		}
	}
}
