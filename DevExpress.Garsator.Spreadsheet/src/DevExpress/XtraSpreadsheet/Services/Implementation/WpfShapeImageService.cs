/*
 * Rasterizes shapes, group shapes and pictures through WPF visuals and measures their rotated and
 * flipped extent. Each path builds a ContainerVisual. The core helpers then apply one matrix
 * transform about the bounds centre and read the visual's descendant bounds. GetImageCore renders
 * the visual into a PNG-backed image placed at those bounds, while GetActualBoundsCore only
 * returns the bounds. Feedback images use the same helper with rotation forced to zero.
 */
using System;
using System.Drawing;
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using System.IO;
using DevExpress.Office.Drawing;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.XtraSpreadsheet.Services.Native;
using DevExpress.Office.Extensions;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class WpfShapeImageService : IShapeImageService, IShapeFeedbackImageService, IShapeActualBoundsService {
		/// <summary>
		/// Read only by the group-shape rendering calls, which receive it as their last argument.
		/// Defaults to true.
		/// </summary>
		public bool RenderUnsupportedItems { get; set; } = true;
		public ImageResult GetImage(ModelShapeBase shape, Rectangle bounds) {
			ContainerVisual visual = DevExpress.Garsator.Spreadsheet.Internal.ShapeRenderer.CreateVisual(shape, bounds.Size.ToSize(), true);
			float rotationAngle = shape.GetRotationAngleInDegrees();
			return GetImageCore(visual, rotationAngle, shape.DrawingObject.Transform2D, bounds);
		}
		public ImageResult GetImage(GroupShape shape, Rectangle bounds) {
			ContainerVisual visual = new ContainerVisual();
			GroupShapeRenderer.Render(shape, new Rect(0, 0, bounds.Width, bounds.Height), visual.Children, true, true, RenderUnsupportedItems);
			float rotationAngle = shape.GetRotationAngleInDegrees();
			return GetImageCore(visual, rotationAngle, shape.DrawingObject.Transform2D, bounds);
		}
		public ImageResult GetImage(Picture picture, Rectangle bounds) {
			// Pictures that are not rendered as shapes fall back to the plain raster path. Its
			// result carries the given bounds unchanged, with no rotation or flip applied.
			if(picture.RenderAsShape()) {
				ContainerVisual visual = PictureRenderer.CreateVisual(picture, bounds.Size.ToSize(), true);
				float rotationAngle = picture.GetRotationAngleInDegrees();
				return GetImageCore(visual, rotationAngle, picture.DrawingObject.Transform2D, bounds);
			}
			else {
				PictureImageService service = new PictureImageService();
				Image image = service.GetImage(picture, bounds);
				return new ImageResult(image, bounds);
			}
		}
		/// <summary>
		/// The result bounds are the transformed descendant bounds in the shape's local
		/// coordinates, so they can start at negative values once rotated.
		/// </summary>
		ImageResult GetImageCore(ContainerVisual visual, float rotationAngle, Transform2D transform2D, Rectangle bounds) {
			visual.Transform = CreateTransform(bounds, rotationAngle, transform2D);
			Rect descendantBounds = visual.DescendantBounds;
			// If nothing was drawn, or the drawing has zero width or height, the method returns
			// null instead of a zero-sized bitmap.
			if(descendantBounds.IsEmpty || descendantBounds.Width == 0 || descendantBounds.Height == 0)
				return null;
			// Transforming the bounds gives the extent after rotation and flips. For example, a
			// 100x50 drawing turned a quarter-turn needs a 50x100 area.
			descendantBounds = visual.Transform.TransformBounds(new Rect(descendantBounds.X, descendantBounds.Y, descendantBounds.Width, descendantBounds.Height));
			// Shifting by the negative top-left corner moves the transformed drawing to the bitmap
			// origin, so parts at negative coordinates are not clipped.
			visual.Offset = new Vector(-descendantBounds.X, -descendantBounds.Y);
			// Ceiling rounds partial pixels up, so the edge column and row are not cut off.
			int width = (int)Math.Ceiling(HighDpiUnitCalculator.GetCorrectedWidthD(descendantBounds.Width, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX));
			int height = (int)Math.Ceiling(HighDpiUnitCalculator.GetCorrectedHeightD(descendantBounds.Height, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY));
			RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY, PixelFormats.Default);
			bitmap.Render(visual);
			BitmapEncoder pngEncoder = new PngBitmapEncoder();
			MemoryStream stream = new MemoryStream();
			pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));
			pngEncoder.Save(stream);
			// The stream is rewound so Image.FromStream reads from the start. It is left open
			// because GDI+ needs it for the image's lifetime.
			stream.Position = 0;
			return new ImageResult(Image.FromStream(stream), descendantBounds.ToRectangle());
		}
		static Transform CreateTransform(Rectangle bounds, float rotationAngle, Transform2D transform2D) {
			// Integer division applies here: a bounds width of 101 gives a rotation x of 50, not
			// 50.5.
			System.Windows.Point rotatePoint = new System.Windows.Point(bounds.Width / 2, bounds.Height / 2);
			Matrix matrix = DrawingTransformHelper.GetTransformMatrix(rotatePoint, rotationAngle, transform2D.FlipH, transform2D.FlipV);
			return new MatrixTransform(matrix);
		}
		#region IShapeFeedbackImageService
		/// <summary>
		/// Rotation is zero here, but the transform still applies the flips from Transform2D.
		/// </summary>
		ImageResult IShapeFeedbackImageService.GetFeedbackImage(ModelShapeBase shape, Rectangle bounds) {
			ContainerVisual visual = ShapeRenderer.CreateVisual(shape, bounds.Size.ToSize(), false);
			return GetImageCore(visual, 0, shape.DrawingObject.Transform2D, bounds);
		}
		ImageResult IShapeFeedbackImageService.GetFeedbackImage(GroupShape shape, Rectangle bounds) {
			ContainerVisual visual = new ContainerVisual();
			// Both group flags are false here, unlike the true, true passed when a full image is
			// produced.
			GroupShapeRenderer.Render(shape, new Rect(0, 0, bounds.Width, bounds.Height), visual.Children, false, false, RenderUnsupportedItems);
			return GetImageCore(visual, 0, shape.DrawingObject.Transform2D, bounds);
		}
		ImageResult IShapeFeedbackImageService.GetFeedbackImage(Picture picture, Rectangle bounds) {
			ContainerVisual visual = PictureRenderer.CreateVisual(picture, bounds.Size.ToSize(), false);
			return GetImageCore(visual, 0, picture.DrawingObject.Transform2D, bounds);
		}
		#endregion
		#region IShapeActualBoundsService
		/// <summary>
		/// Handles a negative width or height by building the drawing with absolute sizes and then
		/// shifting the result back by the negative amount. For bounds (10, 10, -40, 20), the
		/// offset is (-40, 0), the visual is built at 40x20, and the computed rectangle moves 40
		/// units left.
		/// </summary>
		Rectangle IShapeActualBoundsService.GetActualBounds(ModelShapeBase shape, Rectangle bounds) {
			System.Drawing.Point point = GetOffset(bounds);
			Rectangle rectangle = GetCorrectedBounds(bounds);
			ContainerVisual visual = ShapeRenderer.CreateVisual(shape, rectangle.Size.ToSize(), true);
			Rectangle result = GetActualBoundsCore(visual, rectangle, shape.ShapeProperties.Transform2D);
			result.Offset(point);
			return result;
		}
		Rectangle IShapeActualBoundsService.GetActualBounds(GroupShape shape, Rectangle bounds) {
			ContainerVisual visual = new ContainerVisual();
			GroupShapeRenderer.Render(shape, new Rect(0, 0, bounds.Width, bounds.Height), visual.Children, true, true, RenderUnsupportedItems);
			return GetActualBoundsCore(visual, bounds, shape.GroupShapeProperties.Transform2D);
		}
		Rectangle IShapeActualBoundsService.GetActualBounds(Picture picture, Rectangle bounds) {
			ContainerVisual visual = PictureRenderer.CreateVisual(picture, bounds.Size.ToSize(), true);
			return GetActualBoundsCore(visual, bounds, picture.ShapeProperties.Transform2D);
		}
		Rectangle GetActualBoundsCore(ContainerVisual visual, Rectangle bounds, Transform2D transform2D) {
			// The angle is reduced modulo 360 before the matrix is built. Unlike the image path, a
			// non-empty drawing with zero width is not rejected here.
			visual.Transform = CreateTransform(bounds, transform2D.GetRotationAngleInDegrees() % 360, transform2D);
			Rect descendantBounds = visual.DescendantBounds;
			// With nothing drawn, the result is a zero-sized rectangle at the given location.
			if(descendantBounds.IsEmpty)
				return new Rectangle(bounds.Location, System.Drawing.Size.Empty);
			descendantBounds = visual.Transform.TransformBounds(new Rect(descendantBounds.X, descendantBounds.Y, descendantBounds.Width, descendantBounds.Height));
			return descendantBounds.ToRectangle();
		}
		System.Drawing.Point GetOffset(Rectangle bounds) {
			return new System.Drawing.Point(bounds.Width >= 0 ? 0 : bounds.Width, bounds.Height >= 0 ? 0 : bounds.Height);
		}
		Rectangle GetCorrectedBounds(Rectangle bounds) {
			return new Rectangle(bounds.Location, new System.Drawing.Size(Math.Abs(bounds.Width), Math.Abs(bounds.Height)));
		}
		#endregion
	}
}
