/*
 * Renders a spreadsheet chart to an image by building a WPF visual tree for a clone of the chart
 * and rasterizing it through PNG encoding. The document model's history is switched off and an
 * update batch is opened for the duration. A finally block restores both, in reverse order, even
 * when rendering throws.
 */
using DevExpress.Charts.Model;
using DevExpress.Garsator.Charts;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Emf;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class WpfChartImageService : IChartImageService {
		#region IChartImageService Members
		public EmfImageResult GetImage(Chart chart, Rectangle bounds) {
			DocumentModel documentModel = chart.DocumentModel;
			IChartControllerFactoryService service = documentModel.GetService<IChartControllerFactoryService>();
			// Null means no image: the factory service, its factory or the chart controller is
			// missing.
			if(service == null || service.Factory == null || chart.Controller == null)
				return null;
			documentModel.History.DisableHistory();
			documentModel.BeginUpdate();
			try {
				// The clone is what gets rendered and disposed, which leaves the original chart
				// untouched. A clone without a controller also yields null.
				using(Chart chartClone = chart.Clone()) {
					if(chartClone.Controller == null)
						return null;
					// Converts the layout-unit bounds to pixels at the model's DPI. The render
					// context and the bitmap size are then built from these pixel sizes.
					bounds = documentModel.LayoutUnitConverter.LayoutUnitsToPixels(bounds, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiX, DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.DpiY);
					ContentPresenter chartContainer = CreateChartTree(chartClone, bounds, service);
					Rect chartBounds = new Rect(new System.Windows.Point(), new System.Windows.Size(bounds.Width, bounds.Height));
					System.Drawing.Image image = ConvertChartTreeToImage(chartContainer, chartBounds, documentModel.LayoutUnitConverter.Dpi);
					return new EmfImageResult(image, null);
				}
			} finally {
				documentModel.EndUpdate();
				documentModel.History.EnableHistory();
			}
		}
		ContentPresenter CreateChartTree(Chart chart, Rectangle bounds, IChartControllerFactoryService service) {
			ContentPresenter chartContainer = new ContentPresenter();
			ModelRect modelBounds = new ModelRect(0, 0, bounds.Width, bounds.Height);
			chart.Controller.RenderChart(service.Factory.CreateRenderContext(modelBounds, chartContainer));
			return chartContainer;
		}
		/// <summary>
		/// The bitmap size is the pixel size corrected for the converter's single DPI, which is
		/// used for both axes. The container is never hosted in a window, so it is measured,
		/// arranged, templated and laid out explicitly before rendering; otherwise no layout pass
		/// would run.
		/// </summary>
		System.Drawing.Image ConvertChartTreeToImage(ContentPresenter chartContainer, Rect bounds, float dpi) {
			int width = HighDpiUnitCalculator.GetCorrectedWidth(bounds.Width, dpi);
			int height = HighDpiUnitCalculator.GetCorrectedHeight(bounds.Height, dpi);
			RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, dpi, dpi, PixelFormats.Default);
			chartContainer.Measure(bounds.Size);
			chartContainer.Arrange(bounds);
			chartContainer.ApplyTemplate();
			chartContainer.UpdateLayout();
			bitmap.Render(chartContainer);
			BitmapEncoder pngEncoder = new PngBitmapEncoder();
			MemoryStream chartImageStream = new MemoryStream();
			pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));
			pngEncoder.Save(chartImageStream);
			// The stream stays open because a GDI+ image loaded from a stream needs that stream
			// for the image's lifetime.
			return System.Drawing.Image.FromStream(chartImageStream);
		}
		#endregion
	}
}
