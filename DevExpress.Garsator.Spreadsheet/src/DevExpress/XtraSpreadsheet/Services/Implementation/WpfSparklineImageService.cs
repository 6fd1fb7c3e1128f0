/*
 * Draws one sparkline into an image. A sparkline edit element is built for the group and sparkline
 * and hosted in a canvas. It is laid out at the pixel size of the bounds and rendered into a
 * bitmap, which is PNG-encoded and reloaded as a System.Drawing image.
 */
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using System.Drawing;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Emf;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class WpfSparklineImageService : ISparklineImageService {
		public EmfImageResult GetImage(SparklineGroup sparklineGroup, ModelSparkline sparkline, Rectangle bounds, DevExpress.Office.Layout.DocumentLayoutUnitConverter layoutUnitConverter) {
			SparklineEditBuilder builder = new SparklineEditBuilder();
			// The factory delegate supplies the spreadsheet-specific edit element. When the
			// builder returns null, no image is returned.
			SparklineEdit sparklineEditBuilder = builder.Build(() => {
				return new DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetSparklineEdit();
			}, sparklineGroup, sparkline, bounds);
			if(sparklineEditBuilder == null)
				return null;
			// Bounds arrive in layout units and are converted to pixels at the model's DPI before
			// the bitmap is sized.
			bounds = sparklineGroup.DocumentModel.LayoutUnitConverter.LayoutUnitsToPixels(bounds, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY);
			int width = HighDpiUnitCalculator.GetCorrectedWidth(bounds.Width, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX);
			int height = HighDpiUnitCalculator.GetCorrectedHeight(bounds.Height, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY);
			RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY, PixelFormats.Default);
			// The element is never shown in a window, so it is measured and arranged explicitly at
			// the bounds size before the canvas is rendered.
			Panel canvas = new Canvas();
			canvas.Children.Add(sparklineEditBuilder);
			sparklineEditBuilder.Measure(bounds.Size.ToSize());
			sparklineEditBuilder.Arrange(new System.Windows.Rect(0, 0, bounds.Width, bounds.Height));
			bitmap.Render(canvas);
			BitmapEncoder pngEncoder = new PngBitmapEncoder();
			MemoryStream sparklineImageStream = new MemoryStream();
			pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));
			pngEncoder.Save(sparklineImageStream);
			// The stream is rewound so decoding starts at the first byte, and it stays open for
			// the image's lifetime.
			sparklineImageStream.Position = 0;
			System.Drawing.Image image = System.Drawing.Image.FromStream(sparklineImageStream);
			return new EmfImageResult(image, null);
		}
	}
}
