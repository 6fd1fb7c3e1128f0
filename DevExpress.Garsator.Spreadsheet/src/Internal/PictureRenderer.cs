/*
 * Renders a spreadsheet picture as a WPF visual. The constructor computes the shape geometry, fill
 * brush, outline pen and a separate picture brush once, from the picture's shape properties, style
 * and rotation angle. The static Render and CreateVisual entry points build a renderer for a size
 * and return its visual. GetFinalBrush stacks the shape fill under the picture into one
 * VisualBrush. CreateVisualCore draws the geometry with the pen and brush it is given, unless the
 * parent has already rendered it.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Office;
using Color = System.Windows.Media.Color;
using DevExpress.XtraSpreadsheet.Utils;
using DevExpress.Office.Services;
using DevExpress.Spreadsheet;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class PictureRenderer : DrawingRendererBase {
		readonly Picture picture;
		Brush pictureBrush;
		/// <summary>
		/// Only the size of bounds is used; the visual is appended to the container at its own
		/// origin.
		/// </summary>
		public static void Render(Picture picture, Rect bounds, VisualCollection container, bool renderEffects) {
			ContainerVisual visual = CreateVisual(picture, bounds.Size, renderEffects);
			container.Add(visual);
		}
		public static ContainerVisual CreateVisual(Picture picture, Size size, bool renderEffects) {
			PictureRenderer renderer = new PictureRenderer(picture, size);
			return renderer.CreateVisual(renderEffects);
		}
		/// <summary>
		/// Both shorter overloads chain to the full constructor with container angle 0 and group
		/// black-and-white print mode off.
		/// </summary>
		public PictureRenderer(Picture picture, Size size)
			: this(picture, size, 0.0f, false) {
		}
		public PictureRenderer(Picture picture, Size size, float containerRotationAngle) : this(picture, size, containerRotationAngle, false) {
		}
		public PictureRenderer(Picture picture, Size size, float containerRotationAngle, bool groupShapeBlackAndWhitePrintMode)
			: base(size, picture.GetRotationAngleInDegrees(), containerRotationAngle, groupShapeBlackAndWhitePrintMode) {
			this.picture = picture;
			// Must run after the picture field is set, because geometry and fills are read from
			// it.
			Initialize(Bounds, picture.ShapeProperties, picture.ShapeStyle);
		}
		protected override DrawingObject DrawingObject { get { return picture.DrawingObject; } }
		protected override ShapeProperties ShapeProperties { get { return picture.ShapeProperties; } }
		protected override ShapeStyle ShapeStyle { get { return picture.ShapeStyle; } }
		void Initialize(Rect bounds, ShapeProperties properties, ShapeStyle style) {
			ModelShapeCustomGeometry geometry = GetCalculatedGeometry(picture, picture.GetCalculatedGeometry);
			System.Windows.Media.PathGeometry shapeGeometry = WpfDrawingShapeHelper.CalculateShapeLayoutInfo(properties, geometry, bounds);
			ShapePreset shapeType = properties.ShapeType;
			float rotationAngle = RotationAngle;
			Brush brush = WpfDrawingShapeHelper.CalculateFillBrush(properties, shapeType, style, bounds, rotationAngle, shapeGeometry);
			Pen linePen = WpfDrawingShapeHelper.CalculateLinePen(properties.Outline, style, bounds, shapeType);
			// The picture fill is kept apart from the shape fill so GetFinalBrush can layer them.
			this.pictureBrush = CreatePictureBrush(bounds, shapeType, rotationAngle, shapeGeometry);
			ShapeGeometryInfo shapeGeometryInfo = new ShapeGeometryInfo(shapeGeometry);
			InitializeCore(shapeGeometryInfo, brush, linePen);
		}
		Brush CreatePictureBrush(Rect bounds, ShapePreset shapeType, float rotationAngle, PathGeometry geometry) {
			// The visitor takes the bounds, preset, angle and geometry plus the group
			// black-and-white flag; visiting the picture fill leaves the brush in Result.
			WPFShapeFillRenderVisitor visitor = new WPFShapeFillRenderVisitor(Colors.Transparent, Colors.Transparent, bounds, shapeType, rotationAngle, geometry);
			visitor.GroupShapeBlackAndWhitePrintMode = this.GroupShapeBlackAndWhitePrintMode;
			this.picture.PictureFill.Visit(visitor);
			return visitor.Result;
		}
		protected override Brush GetFinalBrush(Rect bounds) {
			DrawingVisual visual = new DrawingVisual();
			using (DrawingContext context = visual.RenderOpen()) {
				// The shape fill is drawn first and the picture over it, so the picture covers the
				// fill where it is opaque.
				context.DrawRectangle(Brush, null, bounds);
				context.DrawRectangle(pictureBrush, null, bounds);
			}
			VisualBrush visualBrush = new VisualBrush(visual);
			// An absolute Viewbox equal to bounds with no stretch maps the drawing one to one,
			// e.g. bounds (0, 0, 200, 100) show exactly that region unscaled.
			visualBrush.Stretch = Stretch.None;
			visualBrush.Viewbox = bounds;
			visualBrush.ViewboxUnits = BrushMappingMode.Absolute;
			return visualBrush;
		}
		protected override DrawingVisual CreateVisualCore(Rect bounds, Brush brush, Pen pen, IShapeGeometryInfo geometryInfo, bool parentIsRendered) {
			DrawingVisual result = new DrawingVisual();
			// When the parent is already rendered, an empty visual is returned so the shape is not
			// drawn twice.
			if (!parentIsRendered) {
				using (DrawingContext context = result.RenderOpen()) {
					geometryInfo.Draw(context, pen, brush);
				}
			}
			return result;
		}
	}
}
