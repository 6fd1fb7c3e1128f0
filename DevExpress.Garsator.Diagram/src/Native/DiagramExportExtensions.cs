/*
 * Renders a diagram into WPF drawings and turns them into bitmaps, printed pages, XPS and fixed
 * documents, PDF page visuals and document-viewer pages. Every output path goes through the
 * private CreateVisual, which translates one region of the diagram to the origin and draws three
 * layers in order: page background, background controls, then items. The region, the overall
 * bounds used for clipping, the scale and the page index differ by DiagramDrawingContext and, for
 * paged output, come from DiagramPrintPages built by PrintHelper. Print and preview entry points
 * create a PrintDialog whose ticket is derived from the diagram page size, then feed a paginator
 * built from the printer's printable area.
 */
namespace DevExpress.Garsator.Diagram.Native {
    public static partial class DiagramExportExtensions {
        /// <summary>
        /// URI under which CreateXpsDocument registers its in-memory package in PackageStore and
        /// which it assigns to the returned XpsDocument.
        /// </summary>
        public const string XpsUriString= "memorystream://diagram.xps";
        public static System.Windows.Media.Imaging.BitmapSource CreateBitmapSource(this DevExpress.Garsator.Diagram.DiagramControl diagram, double dpi, double scale) {
            // Uses the core's actual export bounds as the region, so the bitmap covers the whole
            // exportable area of the diagram.
            return diagram.CreateBitmapSource(DevExpress.Diagram.Core.Native.ExportExtensions.GetActualExportBounds(diagram), dpi, scale);
        }
        public static System.Windows.Media.Imaging.BitmapSource CreateBitmapSource(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Rect bounds, double dpi, double scale) {
            // The visual is drawn in unscaled diagram units with bounds translated to the origin;
            // scaling is applied afterwards as a transform on the whole visual.
            System.Windows.Media.DrawingVisual visual = diagram.CreateVisual(DiagramDrawingContext.ExportToImage, bounds);
            visual.Transform = new System.Windows.Media.ScaleTransform(scale, scale);
            // The bitmap is sized from the unscaled bounds, and the same scale enlarges the pixel
            // count so the scaled visual fits exactly.
            return visual.CreateBitmapSource(bounds.Size, dpi, scale);
        }
        internal static System.Windows.Media.Imaging.BitmapSource CreateBitmapSource(this System.Windows.Media.Visual visual, System.Windows.Size size, double dpi = 96d, double scale = 1d) {
            // Converts device-independent units (96 per inch) to pixels, e.g. dpi 192 and scale
            // 1.5 give factor 3, so bounds of 200x100 become 600x300 pixels.
            double factor = dpi * scale / 96d;
            // AwayFromZero rounding sends a half pixel up, e.g. 100.5 becomes 101 rather than the
            // banker's 100.
            int pixelWidth = (int)System.Math.Round(size.Width * factor, System.MidpointRounding.AwayFromZero);
            int pixelHeight = (int)System.Math.Round(size.Height * factor, System.MidpointRounding.AwayFromZero);
            // The bitmap's own DPI is the requested one, so its physical size matches the scaled
            // content, and Pbgra32 keeps transparency.
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(pixelWidth, pixelHeight, dpi, dpi, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(visual);
            // Freezing makes the bitmap immutable so it can be handed to other threads; it is
            // skipped when WPF reports the bitmap cannot be frozen.
            if (bitmap.CanFreeze)
                bitmap.Freeze();
            return bitmap;
        }
        internal static System.Windows.Media.DrawingVisual CreateVisual(this DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect drawingBounds) {
            // Fills in the defaults for a single full view: clip bounds chosen by context, the
            // core's background print bounds, the diagram's own page margin, scale 1 and page
            // index 0.
            return diagram.CreateVisual(context, drawingBounds, diagram.GetTotalBounds(context), DevExpress.Diagram.Core.Native.ExportExtensions.GetBackgroundPrintBounds(diagram), ThicknessExtensions.ToCoreThickness(diagram.PageMargin), 1d, 0);
        }
        /// <summary>
        /// visualBounds is the region that ends up at the visual's origin, totalBounds limits where
        /// background and items may appear, and visualIndex is forwarded as the page index for
        /// print-page templates.
        /// </summary>
        private static System.Windows.Media.DrawingVisual CreateVisual(this DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Windows.Rect backgroundBounds, DevExpress.Diagram.Core.ThicknessInfo backgroundMargin, double scale, int visualIndex) {
            // Brings the diagram's layout up to date so items are measured and arranged before
            // their current state is drawn.
            diagram.UpdateLayout();
            System.Windows.Media.DrawingVisual visual = new System.Windows.Media.DrawingVisual();
            using (System.Windows.Media.DrawingContext drawingContext = visual.RenderOpen()) {
                // Shifts drawing so the top-left of visualBounds lands at (0,0); every later draw
                // call uses diagram coordinates.
                drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(-visualBounds.X, -visualBounds.Y));
                // The order of these three calls is the z-order: backgrounds first so items are
                // painted over them.
                drawingContext.DrawPageBackground(diagram, context, visualBounds, totalBounds, backgroundBounds);
                drawingContext.DrawBackgroundControls(diagram, context, visualBounds, totalBounds, backgroundBounds, backgroundMargin, scale, visualIndex);
                drawingContext.DrawItems(diagram, context, visualBounds, totalBounds, backgroundBounds, scale);
                // Pops the translation pushed above; the using block also disposes the context, so
                // Close here only ends drawing earlier.
                drawingContext.Pop();
                drawingContext.Close();
            }
            return visual;
        }
        /// <summary>
        /// In print contexts the whole visual region is first painted with the print-page brush
        /// without clipping, then the page background is painted inside the intersection of visual
        /// and total bounds.
        /// </summary>
        public static void DrawPageBackground(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Windows.Rect backgroundBounds) {
            if (context.IsPrintContext())
                drawingContext.DrawPageBackgroundBrush(diagram, visualBounds, DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeys.PrintPageBackground);
            // A full image or PDF export that is not a content-only export paints the page
            // background over the whole total bounds; print, content export and other contexts use
            // the background bounds instead.
            System.Windows.Rect pageBackgroundBounds = context.IsExportContext() && !DevExpress.Diagram.Core.Native.ExportExtensions.IsContentExport(diagram) ? totalBounds : backgroundBounds;
            drawingContext.DrawContext(visualBounds, totalBounds, () => drawingContext.DrawPageBackgroundBrush(diagram, pageBackgroundBounds, DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeys.PageBackground));
        }
        private static void DrawPageBackgroundBrush(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Rect bounds, DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeys themeKey) {
            // Fills the rectangle with no outline pen.
            drawingContext.DrawRectangle(GetPageBackgroundBrush(diagram, themeKey), null, bounds);
        }
        private static System.Windows.Media.Brush GetPageBackgroundBrush(DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeys themeKey) {
            // Looks the brush up in the diagram's theme resources by key, so the colour follows
            // the active theme.
            return DiagramControlExtension.FindResourceByThemeKey<DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeysExtension, DevExpress.Garsator.Diagram.Themes.DiagramControlThemeKeys, System.Windows.Media.Brush>(diagram, themeKey);
        }
        /// <summary>
        /// The print-page template layer is drawn only for Print and ExportToPdf, below the regular
        /// background control, which is drawn for every context.
        /// </summary>
        private static void DrawBackgroundControls(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Windows.Rect backgroundBounds, DevExpress.Diagram.Core.ThicknessInfo backgroundMargin, double scale, int pageIndex) {
            if (context.IsPrintContext())
                drawingContext.DrawPrintPageBackgroundControl(diagram, visualBounds, backgroundMargin, pageIndex);
            drawingContext.DrawBackgroundControl(diagram, context, visualBounds, totalBounds, backgroundBounds, backgroundMargin, scale);
        }
        private static void DrawPrintPageBackgroundControl(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Rect visualBounds, DevExpress.Diagram.Core.ThicknessInfo pageMargin, int pageNumber) {
            // With neither a template nor a selector there is nothing to render, so no element is
            // built.
            if (diagram.PrintPageBackgroundTemplate == null && diagram.PrintPageBackgroundTemplateSelector == null)
                return;
            // The page number shown to templates is one-based, so the first page (index 0) gets 1.
            PageInfo pageInfo = new PageInfo(visualBounds, ThicknessExtensions.ToPlatformThickness(pageMargin), pageNumber + 1, 1d);
            System.Windows.Controls.ContentControl contentControl = new System.Windows.Controls.ContentControl() { Content = pageInfo };
            DevExpress.Garsator.Diagram.DiagramControl.SetDiagram(contentControl, diagram);
            // A directly set template wins; the selector is asked only when the template is null,
            // and the earlier check guarantees one of them exists.
            contentControl.ContentTemplate = diagram.PrintPageBackgroundTemplate ?? diagram.PrintPageBackgroundTemplateSelector.SelectTemplate(pageInfo, contentControl);
            System.Windows.Controls.Border border = new System.Windows.Controls.Border() { Child = contentControl };
            // The border is never placed in a live visual tree, so it is measured, arranged to the
            // page's own bounds and laid out here by hand; without this its children would have no
            // size or position when replayed.
            border.Measure(visualBounds.Size);
            border.Arrange(visualBounds);
            border.UpdateLayout();
            // Replays the laid-out element tree into the drawing through the recursive DrawVisual.
            drawingContext.DrawVisual(border);
        }
        public static void DrawBackgroundControl(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Garsator.Diagram.DiagramDrawingContext context, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Windows.Rect backgroundBounds, DevExpress.Diagram.Core.ThicknessInfo backgroundMargin, double scale) {
            // Captures the state the background callback needs; visualBounds and totalBounds are
            // not stored because they are only used for the clip that DrawContext pushes around
            // the callback.
            BackgroundControlDrawer drawer = new BackgroundControlDrawer() {
                diagram = diagram,
                context = context,
                backgroundBounds = backgroundBounds,
                scale = scale,
                drawingContext = drawingContext
            };
            // drawer.Draw runs inside the clip pushed by DrawContext, so anything it draws outside
            // the visual/total intersection is cut off.
            drawer.drawingContext.DrawContext(visualBounds, totalBounds, drawer.Draw);
        }
        /// <summary>
        /// Builds a PagesBackgroundControl for the given bounds at zoom 1, offset so that its items
        /// start at the background bounds' location, and returns it fully laid out for drawing.
        /// </summary>
        private static System.Windows.UIElement GetBackgroundControl(this DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect backgroundBounds, double scale) {
            PagesBackgroundControl backgroundControl = new PagesBackgroundControl() {
                Diagram = diagram,
                BackgroundTemplate = diagram.BackgroundTemplate,
                PageBackgroundTemplate = diagram.DiagramPageBackgroundTemplate,
                PageBackgroundTemplateSelector = diagram.DiagramPageBackgroundTemplateSelector,
                ZoomFactor = 1d,
                ItemsOffset = backgroundBounds.Location,
                PageMargin = diagram.PageMargin,
                Scale = scale
            };
            // Sets the attached drawing context and diagram so templates inside the control can
            // tell which output they are rendered for.
            DevExpress.Garsator.Diagram.DiagramControl.SetDrawingContext(backgroundControl, context);
            DevExpress.Garsator.Diagram.DiagramControl.SetDiagram(backgroundControl, diagram);
            // Background and page info are refreshed before layout so Measure and Arrange work on
            // the current pages.
            backgroundControl.UpdateBackgroundInfo();
            backgroundControl.UpdatePagesInfo();
            // The control is attached to the diagram only for the duration of measure, arrange and
            // layout, then detached before it is returned; the add must precede Measure and the
            // removal must follow UpdateLayout.
            diagram.AddAdvancedItem(backgroundControl);
            backgroundControl.Measure(backgroundBounds.Size);
            backgroundControl.Arrange(backgroundBounds);
            // Item transforms depend on the arranged size, so they are updated after Arrange and
            // before the final layout pass.
            backgroundControl.UpdateItemsTransform();
            backgroundControl.UpdateLayout();
            diagram.RemoveAdvancedItem(backgroundControl);
            return backgroundControl;
        }
        private static void DrawItems(this System.Windows.Media.DrawingContext drawingContext, DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Windows.Rect backgroundBounds, double scale) {
            // Captures all state the items callback needs, including both bounds it may use beyond
            // the clip.
            ItemsDrawer drawer = new ItemsDrawer() {
                drawingContext = drawingContext,
                scale = scale,
                backgroundBounds = backgroundBounds,
                diagram = diagram,
                visualBounds = visualBounds,
                totalBounds = totalBounds
            };
            // Items are drawn by the callback inside the same visual/total intersection clip as
            // the backgrounds.
            drawer.drawingContext.DrawContext(drawer.visualBounds, drawer.totalBounds, drawer.Draw);
        }
        /// <summary>
        /// Stretches the page's prepared visual to fill the target element, scaling X and Y
        /// independently; e.g. a page of 800x600 drawn into 400x300 gets a 0.5 by 0.5 scale.
        /// </summary>
        public static void Draw(this IDiagramDocumentViewerPage page, System.Windows.Media.DrawingContext drawingContext, System.Windows.Size uiElementSize) {
            double scaleX = uiElementSize.Width / page.PageSize.Width;
            double scaleY = uiElementSize.Height / page.PageSize.Height;
            drawingContext.PushTransform(new System.Windows.Media.ScaleTransform(scaleX, scaleY));
            drawingContext.DrawVisual(page.Visual);
            drawingContext.Pop();
        }
        /// <summary>
        /// Clips to the intersection of the visual region and the total bounds while the callback
        /// draws, then pops the clip so pushes and pops stay balanced for the caller.
        /// </summary>
        private static void DrawContext(this System.Windows.Media.DrawingContext drawingContext, System.Windows.Rect visualBounds, System.Windows.Rect totalBounds, System.Action draw) {
            drawingContext.PushClip(new System.Windows.Media.RectangleGeometry(DevExpress.Diagram.Core.Native.MathHelper.IntersectRect(visualBounds, totalBounds)));
            draw();
            drawingContext.Pop();
        }
        /// <summary>
        /// Copies a visual and its descendants into this drawing context by re-applying, for each
        /// visual, its offset, transform, clip, opacity and opacity mask as five pushes, then its
        /// own drawing, then its children recursively.
        /// </summary>
        private static void DrawVisual(this System.Windows.Media.DrawingContext drawingContext, System.Windows.Media.Visual visual) {
            System.Windows.Vector offset = System.Windows.Media.VisualTreeHelper.GetOffset(visual);
            drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(offset.X, offset.Y));
            drawingContext.PushTransform(System.Windows.Media.VisualTreeHelper.GetTransform(visual));
            drawingContext.PushClip(System.Windows.Media.VisualTreeHelper.GetClip(visual));
            drawingContext.PushOpacity(System.Windows.Media.VisualTreeHelper.GetOpacity(visual));
            drawingContext.PushOpacityMask(System.Windows.Media.VisualTreeHelper.GetOpacityMask(visual));
            System.Windows.Media.DrawingGroup drawing = System.Windows.Media.VisualTreeHelper.GetDrawing(visual);
            // A visual with no content of its own returns null here; its children are still drawn.
            if (drawing != null) {
                // The drawing's guideline set is pushed around it so pixel snapping matches the
                // original rendering.
                drawingContext.PushGuidelineSet(drawing.GuidelineSet);
                drawingContext.DrawDrawing(drawing);
                drawingContext.Pop();
            }
            int childrenCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(visual);
            for (int i = 0; i < childrenCount; i++) {
                // Children that are not 2D Visual (such as 3D visuals) are skipped.
                System.Windows.Media.Visual child = System.Windows.Media.VisualTreeHelper.GetChild(visual, i) as System.Windows.Media.Visual;
                if (child != null)
                    drawingContext.DrawVisual(child);
            }
            // These five pops undo, in reverse order, the mask, opacity, clip, transform and
            // offset pushed above; their count must stay equal to the pushes.
            drawingContext.Pop();
            drawingContext.Pop();
            drawingContext.Pop();
            drawingContext.Pop();
            drawingContext.Pop();
        }
        /// <summary>
        /// Maps an export format to a new WPF encoder; any format not listed here raises
        /// NotSupportedException.
        /// </summary>
        internal static System.Windows.Media.Imaging.BitmapEncoder GetEncoder(DevExpress.Diagram.Core.DiagramExportFormat exportFormat) {
            switch (exportFormat) {
                case DevExpress.Diagram.Core.DiagramExportFormat.PNG:
                    return new System.Windows.Media.Imaging.PngBitmapEncoder();
                case DevExpress.Diagram.Core.DiagramExportFormat.JPEG:
                    return new System.Windows.Media.Imaging.JpegBitmapEncoder();
                case DevExpress.Diagram.Core.DiagramExportFormat.BMP:
                    return new System.Windows.Media.Imaging.BmpBitmapEncoder();
                case DevExpress.Diagram.Core.DiagramExportFormat.GIF:
                    return new System.Windows.Media.Imaging.GifBitmapEncoder();
                default:
                    throw new System.NotSupportedException();
            }
        }
        /// <summary>
        /// Print and ExportToPdf use the actual print bounds; because the print check comes first,
        /// ExportToPdf never reaches the export branch. ExportToImage uses the export bounds, and
        /// every other context the background print bounds.
        /// </summary>
        private static System.Windows.Rect GetTotalBounds(this DevExpress.Garsator.Diagram.DiagramControl diagram, DiagramDrawingContext context) {
            if (context.IsPrintContext())
                return DevExpress.Diagram.Core.Native.ExportExtensions.GetActualPrintBounds(diagram);
            if (context.IsExportContext())
                return DevExpress.Diagram.Core.Native.ExportExtensions.GetActualExportBounds(diagram);
            return DevExpress.Diagram.Core.Native.ExportExtensions.GetBackgroundPrintBounds(diagram);
        }
        private static bool IsPrintContext(this DiagramDrawingContext context) {
            // ExportToPdf counts as both a print and an export context, so PDF output gets the
            // print-page layers and the export page-background rule.
            return context == DiagramDrawingContext.Print || context == DiagramDrawingContext.ExportToPdf;
        }
        private static bool IsExportContext(this DiagramDrawingContext context) {
            return context == DiagramDrawingContext.ExportToImage || context == DiagramDrawingContext.ExportToPdf;
        }
        /// <summary>
        /// Does nothing when the controller reports printing is unavailable; otherwise shows the
        /// preview window from the theme's window template with the diagram as its content.
        /// </summary>
        public static void ShowPrintPreviewDiagram(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.ScaleSettings defaultSettings) {
            if (!diagram.Controller.CanPrint)
                return;
            // The scale settings are passed to the preview control through the diagram and cleared
            // again after the window service action, so they are set only around that call.
            PrintPreviewControl.SetDiagramScaleSetting(diagram, defaultSettings);
            System.Windows.DataTemplate windowTemplate = DiagramControlExtension.FindResourceByThemeKey<DevExpress.Garsator.Diagram.Themes.PrintPreviewControlThemeKeysExtension, DevExpress.Garsator.Diagram.Themes.PrintPreviewControlThemeKeys, System.Windows.DataTemplate>(diagram, DevExpress.Garsator.Diagram.Themes.PrintPreviewControlThemeKeys.WindowTemplate);
            DevExpress.Mvvm.UI.Native.AssignableServiceHelper2<DevExpress.Garsator.Diagram.DiagramControl, DevExpress.Mvvm.IWindowService>.DoServiceAction(diagram, windowTemplate, service => {
                // The window title is the diagram title, a separator when the title is not empty,
                // and the localized preview caption, e.g. "Flow - " followed by the caption, or
                // the caption alone for an empty title.
                service.Title = string.Format("{0}{1}{2}", diagram.Title, string.IsNullOrEmpty(diagram.Title) ? "" : " - ", DevExpress.Diagram.Core.Localization.DiagramControlLocalizer.GetString(DevExpress.Diagram.Core.Localization.DiagramControlStringId.PrintPreview_WindowTitle));
                DevExpress.Mvvm.WindowServiceExtensions.Show(service, diagram);
            });
            PrintPreviewControl.SetDiagramScaleSetting(diagram, null);
        }
        /// <summary>
        /// Prints with the diagram's own page size and margin after the user confirms the print
        /// dialog.
        /// </summary>
        public static void PrintDiagram(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            diagram.PrintDiagram(diagram.PageSize, diagram.PageMargin, settings);
        }
        public static void PrintDiagram(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, System.Windows.Thickness pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            // The print proceeds only when ShowDialog returns true; cancel or close returns false
            // and nothing is printed.
            diagram.PrintCore(pageSize, pageMargin, settings, printDialog => printDialog.ShowDialog() == true);
        }
        public static void QuickPrintDiagram(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            diagram.QuickPrintDiagram(diagram.PageSize, diagram.PageMargin, settings);
        }
        public static void QuickPrintDiagram(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, System.Windows.Thickness pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            // Quick print never shows the dialog and prints to the default queue with the
            // generated ticket.
            diagram.PrintCore(pageSize, pageMargin, settings, _ => true);
        }
        /// <summary>
        /// canPrint decides, given the prepared dialog, whether to continue; pageSize only shapes
        /// the print ticket, while pagination uses the printer's printable area.
        /// </summary>
        private static void PrintCore(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, System.Windows.Thickness pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings settings, System.Func<System.Windows.Controls.PrintDialog, bool> canPrint) {
            System.Windows.Controls.PrintDialog printDialog = CreatePrintDialog(pageSize);
            if (!canPrint(printDialog))
                return;
            // The printable area reported by the dialog after any user changes becomes the page
            // size for pagination.
            System.Windows.Size printableSize = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            // A page range is passed on only when the user chose specific pages; otherwise null
            // means all pages.
            System.Nullable<System.Windows.Controls.PageRange> range = printDialog.PageRangeSelection == System.Windows.Controls.PageRangeSelection.UserPages
                ? printDialog.PageRange
                : (System.Nullable<System.Windows.Controls.PageRange>)null;
            // The job description is the diagram title without its extension.
            printDialog.PrintDocument(diagram.CreatePaginator(printableSize, ThicknessExtensions.ToCoreThickness(pageMargin), settings, range), System.IO.Path.GetFileNameWithoutExtension(diagram.Title));
        }
        [System.Security.SecuritySafeCritical]
        private static System.Windows.Controls.PrintDialog CreatePrintDialog(System.Windows.Size pageSize) {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.UserPageRangeEnabled = true;
            printDialog.PrintTicket = CreatePrintTicket(pageSize, printDialog.PrintQueue);
            return printDialog;
        }
        [System.Security.SecuritySafeCritical]
        private static System.Printing.PrintTicket CreatePrintTicket(System.Windows.Size diagramPageSize, System.Printing.PrintQueue printQueue) {
            System.Windows.Size normalSize = DevExpress.Diagram.Core.Native.PrintHelper.GetNormalSize(diagramPageSize);
            System.Nullable<System.Drawing.Printing.PaperKind> paperKind = CalculatePaperKind(diagramPageSize);
            // When no paper kind is found, the enum's default value is mapped instead.
            System.Printing.PageMediaSizeName pageMediaSizeName = DiagramPageSizeExtensions.ToPageMediaSizeName(paperKind.GetValueOrDefault());
            // Prefers a media size the printer itself reports under that name, keeping the
            // printer's exact dimensions.
            System.Printing.PageMediaSize pageMediaSize = System.Linq.Queryable.FirstOrDefault(System.Linq.Queryable.AsQueryable(printQueue.GetPrintCapabilities().PageMediaSizeCapability), x => x.PageMediaSizeName == pageMediaSizeName);
            System.Printing.PrintTicket printTicket = new System.Printing.PrintTicket();
            // Falls back to a media size built from the name and the normalized page dimensions
            // when the printer lists no match.
            printTicket.PageMediaSize = pageMediaSize ?? new System.Printing.PageMediaSize(pageMediaSizeName, normalSize.Width, normalSize.Height);
            // Wider-than-tall pages print landscape; square or taller pages print portrait.
            printTicket.PageOrientation = diagramPageSize.Width > diagramPageSize.Height ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait;
            System.Printing.ValidationResult validationResult = printQueue.MergeAndValidatePrintTicket(printQueue.UserPrintTicket, printTicket);
            // The validated ticket may differ from the requested one where the printer does not
            // support a setting.
            return validationResult.ValidatedPrintTicket;
        }
        private static System.Nullable<System.Drawing.Printing.PaperKind> CalculatePaperKind(System.Windows.Size pageSize) {
            // Normalizes and rounds the size up before matching, so tiny fractional differences do
            // not prevent a match with a standard paper size.
            System.Windows.Size size = DevExpress.Diagram.Core.Native.PrintHelper.Ceiling(DevExpress.Diagram.Core.Native.PrintHelper.GetNormalSize(pageSize));
            System.Nullable<System.Drawing.Printing.PaperKind> paperKind = DevExpress.Diagram.Core.Native.PaperSizeCalculator.CalculatePaperKind(size, null, 0d);
            // A landscape page whose dimensions match no paper kind is retried with width and
            // height swapped; if both fail the result is null.
            if (!paperKind.HasValue)
                return DevExpress.Diagram.Core.Native.PaperSizeCalculator.CalculatePaperKind(DevExpress.Diagram.Core.Native.MathHelper.Swap(size), null, 0d);
            return paperKind;
        }
        /// <summary>
        /// Returns one visual per print page in the ExportToPdf context; the sequence is lazy, so
        /// each enumeration draws the pages again.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<System.Windows.Media.DrawingVisual> GetPdfDrawingPages(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, DevExpress.Diagram.Core.ThicknessInfo pageMargin, System.Windows.Rect printBounds, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            DevExpress.Diagram.Core.Native.DiagramPrintPages printPages = DevExpress.Diagram.Core.Native.PrintHelper.CreatePrintPages(diagram, pageSize, pageMargin, printBounds, settings);
            // Only the index i is used; the page rectangle x is looked up again through printPages
            // inside GetDocumentPageVisual.
            return System.Linq.Enumerable.Select<System.Windows.Rect, System.Windows.Media.DrawingVisual>(printPages.Pages, (x, i) => diagram.GetDocumentPageVisual(printPages, i, DiagramDrawingContext.ExportToPdf));
        }
        [System.Security.SecuritySafeCritical]
        public static System.Windows.Xps.Packaging.XpsDocument CreateXpsDocument(this DevExpress.Garsator.Diagram.DiagramControl diagram) {
            System.Windows.Controls.PrintDialog printDialog = CreatePrintDialog(diagram.PageSize);
            System.Windows.Size printableSize = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            System.Windows.Documents.DocumentPaginator paginator = diagram.CreatePaginator(printableSize);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The stream, package and store registration stay open after return, since the
            // returned document reads from them.
            System.IO.Packaging.Package package = System.IO.Packaging.Package.Open(stream, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            System.Windows.Xps.Packaging.XpsDocument document = new System.Windows.Xps.Packaging.XpsDocument(package);
            System.Uri uri = new System.Uri(XpsUriString);
            document.Uri = uri;
            // Registering the package under the document URI lets consumers of the XPS document
            // resolve its parts through PackageStore.
            System.IO.Packaging.PackageStore.AddPackage(uri, package);
            System.Windows.Xps.XpsDocumentWriter writer = System.Windows.Xps.Packaging.XpsDocument.CreateXpsDocumentWriter(document);
            writer.Write(paginator);
            return document;
        }
        public static DevExpress.Garsator.DocumentViewer.IDocument CreateDocumentViewerDocument(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, DevExpress.Diagram.Core.ThicknessInfo pageMargin) {
            // Uses the default scale settings.
            return diagram.CreateDocumentViewerDocument(pageSize, pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings.DefaultSettings);
        }
        public static DevExpress.Garsator.DocumentViewer.IDocument CreateDocumentViewerDocument(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, DevExpress.Diagram.Core.ThicknessInfo pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings settings) {
            return diagram.CreateDocumentViewerDocument(DevExpress.Diagram.Core.Native.PrintHelper.CreatePrintPages(diagram, pageSize, pageMargin, settings));
        }
        private static DevExpress.Garsator.DocumentViewer.IDocument CreateDocumentViewerDocument(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.DiagramPrintPages printPages) {
            // Each viewer page gets its Print-context visual, the top-left of its page bounds, the
            // shared page size and margin, and its zero-based index.
            return new DiagramDocumentViewerDocument(System.Linq.Enumerable.Select<System.Windows.Rect, DiagramDocumentViewerPage>(printPages.Pages, (x, i) =>
                new DiagramDocumentViewerPage(diagram.GetDocumentPageVisual(printPages, i, DiagramDrawingContext.Print), printPages.GetPageBounds(i).TopLeft, printPages.PageSize, ThicknessExtensions.ToPlatformThickness(printPages.PageMargin), i)));
        }
        public static System.Windows.Documents.DocumentPaginator CreatePaginator(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, System.Nullable<System.Windows.Controls.PageRange> range = null) {
            // Uses the diagram's own page margin.
            return diagram.CreatePaginator(pageSize, ThicknessExtensions.ToCoreThickness(diagram.PageMargin), range);
        }
        public static System.Windows.Documents.DocumentPaginator CreatePaginator(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, DevExpress.Diagram.Core.ThicknessInfo pageMargin, System.Nullable<System.Windows.Controls.PageRange> range = null) {
            // Uses the default scale settings.
            return diagram.CreatePaginator(pageSize, pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings.DefaultSettings, range);
        }
        public static System.Windows.Documents.DocumentPaginator CreatePaginator(this DevExpress.Garsator.Diagram.DiagramControl diagram, System.Windows.Size pageSize, DevExpress.Diagram.Core.ThicknessInfo pageMargin, DevExpress.Diagram.Core.Native.ScaleSettings settings, System.Nullable<System.Windows.Controls.PageRange> range = null) {
            // Lays out the print pages for the given size, margin and scale, then restricts them
            // to the optional range.
            return diagram.CreateFixedDocument(DevExpress.Diagram.Core.Native.PrintHelper.CreatePrintPages(diagram, pageSize, pageMargin, settings), range).DocumentPaginator;
        }
        private static System.Windows.Documents.FixedDocument CreateFixedDocument(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.DiagramPrintPages printPages, System.Nullable<System.Windows.Controls.PageRange> range) {
            System.Windows.Documents.FixedDocument document = new System.Windows.Documents.FixedDocument();
            // Resolves the optional range against the total page count; only the pages from
            // printRange.From for printRange.Count pages are drawn.
            DevExpress.Diagram.Core.Native.PrintHelper.PrintRange printRange = CalcPageRange(range, printPages.TotalPageCount);
            for (int i = 0; i < printRange.Count; i++)
                document.Pages.Add(GetDocumentPage(diagram, printPages, i + printRange.From));
            return document;
        }
        private static DevExpress.Diagram.Core.Native.PrintHelper.PrintRange CalcPageRange(System.Nullable<System.Windows.Controls.PageRange> range, int pageCount) {
            // Without a range, every page from 0 to the page count is requested.
            if (!range.HasValue)
                return DevExpress.Diagram.Core.Native.PrintHelper.CalcPageRange(0, pageCount, pageCount);
            return DevExpress.Diagram.Core.Native.PrintHelper.CalcPageRange(range.Value.PageFrom, range.Value.PageTo, pageCount);
        }
        private static System.Windows.Documents.PageContent GetDocumentPage(DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.DiagramPrintPages printPages, int pageNumber) {
            // Each fixed page is sized to its own page print bounds.
            System.Windows.Rect pageBounds = printPages.GetPagePrintBounds(pageNumber);
            System.Windows.Documents.FixedPage page = new System.Windows.Documents.FixedPage() { Width = pageBounds.Width, Height = pageBounds.Height };
            // FixedPage children must be UIElements, so the page's DrawingVisual is wrapped in a
            // container element.
            page.Children.Add(new DrawingVisualContainer(diagram.GetDocumentPageVisual(printPages, pageNumber, DiagramDrawingContext.Print)));
            return new System.Windows.Documents.PageContent() { Child = page };
        }
        private static System.Windows.Media.DrawingVisual GetDocumentPageVisual(this DevExpress.Garsator.Diagram.DiagramControl diagram, DevExpress.Diagram.Core.Native.DiagramPrintPages printPages, int pageNumber, DiagramDrawingContext context) {
            // Draws the page's print bounds clipped to the overall print bounds, with the page's
            // scale and index, so print-page templates receive the correct page number.
            return diagram.CreateVisual(context, printPages.GetPagePrintBounds(pageNumber), printPages.PrintBounds, printPages.BackgroundBounds, printPages.PageMargin, printPages.Scale, pageNumber);
        }

        /// <summary>
        /// Hosts a prebuilt DrawingVisual as the single visual child of a UIElement so it can be
        /// placed in element collections.
        /// </summary>
        private class DrawingVisualContainer : System.Windows.UIElement {
            private System.Windows.Media.DrawingVisual Visual { get; }
            public DrawingVisualContainer(System.Windows.Media.DrawingVisual visual) {
                // A null visual is rejected up front, since it is returned as the element's only
                // child.
                DevExpress.Utils.Guard.ArgumentNotNull(visual, "visual");
                Visual = visual;
            }
            protected override int VisualChildrenCount {
                get { return 1; }
            }
            protected override System.Windows.Media.Visual GetVisualChild(int index) {
                return Visual;
            }
        }

        private sealed partial class BackgroundControlDrawer {
            /// <summary>
            /// Set by DrawBackgroundControl just before its Draw callback is passed to DrawContext.
            /// </summary>
            public DevExpress.Garsator.Diagram.DiagramControl diagram;
            public DiagramDrawingContext context;
            public System.Windows.Rect backgroundBounds;
            public double scale;
            public System.Windows.Media.DrawingContext drawingContext;
        }

        private sealed partial class ItemsDrawer {
            /// <summary>
            /// Set by DrawItems just before its Draw callback is passed to DrawContext.
            /// </summary>
            public System.Windows.Media.DrawingContext drawingContext;
            public double scale;
            public System.Windows.Rect backgroundBounds;
            public DevExpress.Garsator.Diagram.DiagramControl diagram;
            public System.Windows.Rect visualBounds;
            public System.Windows.Rect totalBounds;
        }
    }
}
