/*
 * Builds a WPF preview of a watermark on a page shaped like the report's. A temporary page
 * receives a copy of the watermark and is rendered to XAML, which is loaded back as a Canvas. The
 * first text block and the first image found inside the canvas's Border children are detached.
 * They are then placed in a Grid the size of the report page, framed by a gray border.
 */
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.Garsator.Printing.Native;
using DevExpress.XtraPrinting.XamlExport;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension {
    public static class ReportWatermarkPreviewHelper {
        public static FrameworkElement GetReportWatermarkPreview(this XtraReport report, Watermark watermark) {
            // Takes the report's margins, paper kind, page size and orientation; the second
            // margins argument is empty.
            PSPage page = new PSPage(new ReadonlyPageData(report.Margins, new Margins(), report.PaperKind, report.PageSize, report.Landscape));
            // The page gets a copy, so the caller's watermark object is never the one attached to
            // the page.
            Watermark watermarkCopy = new Watermark(); 
            watermarkCopy.CopyFrom(watermark);
            page.AssignWatermark(watermarkCopy);
            var stream = new BrickPageVisualizer(TextMeasurementSystem.Interactive).SaveToStream(page, 0, 0);
            var canvasPanel = (Canvas)XamlReaderHelper.Load(stream);

            // Page size is truncated to whole units, e.g. a width of 850.9 becomes 850.
            var grid = new System.Windows.Controls.Grid { Height = (int)report.PageSize.Height, Width = (int)report.PageSize.Width };
            // The negative margin of 12 places the 3-thick frame 12 units outside the page on
            // every side.
            var border = new Border { BorderBrush = Brushes.Gray, Margin = new Thickness(-12, -12, -12, -12), BorderThickness = new Thickness(3) };
            grid.Children.Add(border);

            // When nothing was rendered, only the empty frame is returned.
            if(canvasPanel.Children.Count == 0)
                return grid;

            TextBlock textWatermarkElement = null;
            Image imageWatermarkElement = null;
            // A WPF element can have only one parent, so each found element is detached from its
            // Border before being added to the grid. Only the first text block and the first image
            // are kept.
            foreach(Border child in canvasPanel.Children) {
                if(textWatermarkElement == null) {
                    textWatermarkElement = child.Child as TextBlock;
                    if(textWatermarkElement != null)
                        child.Child = null;
                }

                if(imageWatermarkElement == null) {
                    imageWatermarkElement = child.Child as Image;
                    if(imageWatermarkElement != null)
                        child.Child = null;
                }
            }

            if(imageWatermarkElement != null) {
                // Clearing the fixed size lets the image size itself within the grid. Clip mode
                // without tiling is the exception and keeps the rendered size.
                if(watermark.ImageViewMode != ImageViewMode.Clip || watermark.ImageTiling) {
                    imageWatermarkElement.Width = double.NaN;
                    imageWatermarkElement.Height = double.NaN;
                }
                imageWatermarkElement.Margin = new Thickness(0);
                // The image is added before the text, so the text is drawn on top of it.
                grid.Children.Add(imageWatermarkElement);
            }

            if(textWatermarkElement != null) {
                grid.Children.Add(textWatermarkElement);
            }

            return grid;
        }
    }
}
