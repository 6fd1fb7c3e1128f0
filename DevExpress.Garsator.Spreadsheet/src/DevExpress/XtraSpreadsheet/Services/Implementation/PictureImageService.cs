/*
 * Produces a raster copy of a picture for output. It honors the sheet's black-and-white print
 * setting and rasterizes metafiles at a 300 dpi target size instead of returning the vector image.
 */
using DevExpress.Office.Layout;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Shape;
using DevExpress.XtraSpreadsheet.Fonts;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class PictureImageService : IPictureImageService {
		const float targetDpi = 300.0f;
		public Image GetImage(Picture picture, Rectangle bounds) {
			// The black-and-white print setup overrides everything else, including metafile
			// rasterization and the bounds.
			if(picture.DrawingObject.Sheet.Properties.PrintSetup.BlackAndWhite)
				return HeaderFooterExporter.GetGrayscaleImage(picture.Image.NativeImage);
			Image originalImage = picture.Image.NativeImage;
			Metafile metafile = originalImage as Metafile;
			if(metafile != null) {
				// Bounds are scaled for the 300 dpi target before the bitmap is allocated, and the
				// metafile is stretched to fill it.
				int width = HighDpiUnitCalculator.GetCorrectedSize(bounds.Width, targetDpi);
				int height = HighDpiUnitCalculator.GetCorrectedSize(bounds.Height, targetDpi);
				Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb); 
				using(Graphics gr = Graphics.FromImage(result))
					gr.DrawImage(metafile, 0, 0, width, height);
				return result;
			}
			// Non-metafile images are cloned, so the caller gets its own instance that it can
			// dispose without touching the picture's native image.
			return (Image)originalImage.Clone();
		}
	}
}
