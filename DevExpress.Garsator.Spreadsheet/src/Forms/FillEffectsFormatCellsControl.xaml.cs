/*
 * Renders the gradient page of a cell-fill dialog and paints cell fills for previews. The control
 * binds to a view model and redraws four gradient-variant thumbnails and a large preview in
 * OnRender. It calls InvalidateVisual when a variant button is clicked or when the view model
 * reports a change to the gradient index or either color. FillPreviewPainter keeps no state:
 * DrawFill routes a merged fill to pattern or gradient painting on the caller's DrawingContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Office.Extensions;
using DevExpress.Utils;
using DevExpress.Garsator.Spreadsheet;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
using Color = System.Drawing.Color;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FillEffectsFormatCellsControl : UserControl {
		FillEffectsFormatCellsViewModel viewModel;
		/// <summary>
		/// DataContext is set before InitializeComponent so XAML bindings find the view model while
		/// loading. SubscribeEvents must follow InitializeComponent, because the named buttons
		/// exist only after it runs.
		/// </summary>
		public FillEffectsFormatCellsControl(FillEffectsFormatCellsViewModel viewModel) {
			this.DataContext = viewModel;
			this.viewModel = viewModel;
			InitializeComponent();
			SubscribeEvents();
		}
		void SubscribeEvents() {
			this.viewModel.PropertyChanged += OnPropertyChanged;
			this.btnFirstGradientVariant.Click += OnBtnFirstGradientVariantClick;
			this.btnSecondGradientVariant.Click += OnBtnSecondGradientVariantClick;
			this.btnThirdGradientVariant.Click += OnBtnThirdGradientVariantClick;
			this.btnFourthGradientVariant.Click += OnBtnFourthGradientVariantClick;
		}
		/// <summary>
		/// All four variant buttons funnel here. The preset is copied into the view model, and the
		/// redraw rebuilds the thumbnails and the preview through OnRender.
		/// </summary>
		void ApplyGradientVariant(GradientVariantInfo gradientVariant) {
			viewModel.Convergence = gradientVariant.Convergence;
			viewModel.GradientType = gradientVariant.GradientType;
			viewModel.Degree = gradientVariant.Degree;
			viewModel.IsSingleColorBothEnds = gradientVariant.IsSingleColorBothEnds;
			this.InvalidateVisual();
		}
		/// <summary>
		/// Thumbnails are rebuilt on every render so they pick up the current colors, and the
		/// preview is painted straight onto this control's surface.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			this.imgFirstGradientVariant.Source = GetGradientVariantImage(viewModel.FirstGradientVariant);
			this.imgSecondGradientVariant.Source = GetGradientVariantImage(viewModel.SecondGradientVariant);
			this.imgThirdGradientVariant.Source = GetGradientVariantImage(viewModel.ThirdGradientVariant);
			this.imgFourthGradientVariant.Source = GetGradientVariantImage(viewModel.FourthGradientVariant);
			DrawGradientPreview(drawingContext);
		}
		/// <summary>
		/// Rasterizes the preset offscreen, and every thumbnail takes the first image's size. At 96
		/// DPI one unit is one pixel, so a 32.6 x 20 image yields a 32 x 20 bitmap after the int
		/// casts truncate.
		/// </summary>
		ImageSource GetGradientVariantImage(GradientVariantInfo info) {
			DrawingVisual drawingVisual = new DrawingVisual();
			using (DrawingContext dc = drawingVisual.RenderOpen()) {
				FillPreviewPainter.DrawGradientFill(dc, info, new Rect(0, 0, this.imgFirstGradientVariant.Width, this.imgFirstGradientVariant.Height), viewModel.FirstColor, viewModel.SecondColor);
			}
			RenderTargetBitmap rtb = new RenderTargetBitmap((int)this.imgFirstGradientVariant.Width, (int)this.imgFirstGradientVariant.Height, 96d, 96d, PixelFormats.Pbgra32);
			rtb.Render(drawingVisual);
			return rtb;
		}
		void DrawGradientPreview(DrawingContext drawingContext) {
			// The preview element's position relative to this control and its actual size define
			// the painted rectangle, so the gradient lands where that element sits in the layout.
			Rect rect = new Rect(FormatCellsFillControl.GetPosition(this.preview, this), new Size(this.preview.ActualWidth, this.preview.ActualHeight));
			GradientVariantInfo info = new GradientVariantInfo(viewModel.Convergence, (ModelGradientFillType)viewModel.GradientType, (double)viewModel.Degree, viewModel.IsSingleColorBothEnds);
			FillPreviewPainter.DrawGradientFill(drawingContext, info, rect, viewModel.FirstColor, viewModel.SecondColor);
		}
		/// <summary>
		/// A new gradient index resets convergence, type and degree to the first preset, while the
		/// single-color flag keeps its previous value.
		/// </summary>
		void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			if(e.PropertyName == "GradientIndex") {
				viewModel.Convergence = viewModel.FirstGradientVariant.Convergence;
				viewModel.GradientType = viewModel.FirstGradientVariant.GradientType;
				viewModel.Degree = viewModel.FirstGradientVariant.Degree;
			}
			if(e.PropertyName == "GradientIndex" || e.PropertyName == "FirstColor" || e.PropertyName == "SecondColor")
				this.InvalidateVisual();
		}
		void OnBtnFirstGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.FirstGradientVariant);
		}
		void OnBtnSecondGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.SecondGradientVariant);
		}
		void OnBtnThirdGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.ThirdGradientVariant);
		}
		void OnBtnFourthGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.FourthGradientVariant);
		}
	}
	public static class FillPreviewPainter {
		/// <summary>
		/// A fill with no type draws nothing. Pattern goes to pattern painting, and every other
		/// type is painted as a gradient whose colors are resolved against the document model.
		/// </summary>
		public static void DrawFill(DocumentModel documentModel, DrawingContext drawingContext, MergedFillInfo fill, Rect bounds) {
			if (fill.FillType.HasValue) {
				if (fill.FillType.Value == ModelFillType.Pattern)
					DrawPatternFill(drawingContext, fill.PatternFill, bounds);
				else
					DrawGradientFill(documentModel, drawingContext, fill.GradientFill, bounds);
			}
		}
		static void DrawPatternFill(DrawingContext drawingContext, MergedPatternFill patternFill, Rect bounds) {
			DevExpress.Export.Xl.XlPatternType? patternType = patternFill.PatternType;
			Color? foreColor = patternFill.ForeColor;
			Color? backColor = patternFill.BackColor;
			// Nothing is drawn unless the type and both colors are known and the type is not None.
			if(foreColor.HasValue && backColor.HasValue && patternType.HasValue && patternType != DevExpress.Export.Xl.XlPatternType.None)
				DrawPatternFill(drawingContext, bounds, patternType.Value, foreColor.Value, backColor.Value);
		}
		static void DrawPatternFill(DrawingContext drawingContext, Rect bounds, DevExpress.Export.Xl.XlPatternType patternType, Color foreColor, Color backColor) {
			// The back color is laid down first and the pattern brush over it. A transparent or
			// empty back color leaves the area unpainted, and for Solid only the back-color
			// rectangle is drawn.
			if (!DXColor.IsTransparentOrEmpty(backColor))
				drawingContext.DrawRectangle(new SolidColorBrush(ToMediaColor(backColor)), null, bounds);
			if (patternType != DevExpress.Export.Xl.XlPatternType.Solid) {
				Brush patternBrush = Internal.PatternFillProvider.GetPatternFillBrush(patternType, ToMediaColor(foreColor));
				drawingContext.DrawRectangle(patternBrush, null, bounds);
			}
		}
		static void DrawGradientFill(DocumentModel documentModel, DrawingContext drawingContext, MergedGradientFill gradientFill, Rect bounds) {
			Color firstColor = gradientFill.GetFirstStopColor(documentModel);
			Color secondColor = gradientFill.GetSecondStopColor(documentModel);
			GradientVariantInfo info = new GradientVariantInfo(gradientFill);
			DrawGradientFill(drawingContext, info, bounds, firstColor, secondColor);
		}
		/// <summary>
		/// Empty colors become black so the brushes always get a concrete color.
		/// </summary>
		static System.Windows.Media.Color ToMediaColor(Color color) {
			if (color.IsEmpty)
				color = Color.Black;
			return color.ToWpfColor();
		}
		/// <summary>
		/// A null variant draws nothing. Linear gradients get two stops, or three when
		/// IsSingleColorBothEnds puts the first color at both ends and the second in the middle.
		/// Every other type is painted radially.
		/// </summary>
		public static void DrawGradientFill(DrawingContext drawingContext, GradientVariantInfo gradientInfo, Rect bounds, Color firstColor, Color secondColor) {
			if(gradientInfo == null)
				return;
			if(gradientInfo.GradientType == ModelGradientFillType.Linear) {
				GradientStopCollection gradientCollection = new GradientStopCollection();
				if(gradientInfo.IsSingleColorBothEnds) {
					gradientCollection.Add(new GradientStop(firstColor.ToWpfColor(), 0));
					gradientCollection.Add(new GradientStop(secondColor.ToWpfColor(), 0.5));
					gradientCollection.Add(new GradientStop(firstColor.ToWpfColor(), 1));
				}
				else {
					gradientCollection.Add(new GradientStop(firstColor.ToWpfColor(), 0));
					gradientCollection.Add(new GradientStop(secondColor.ToWpfColor(), 1));
				}
				LinearGradientBrush linearBrush = new LinearGradientBrush(gradientCollection);
				// The points come from the angle in the same coordinates as bounds, hence Absolute
				// mapping; freezing makes the brush immutable before drawing.
				Point[] points = Internal.WorksheetBackgroundControl.CalculateLinearBrushPoints(bounds.ToRectangle(), gradientInfo.Degree);
				linearBrush.MappingMode = BrushMappingMode.Absolute;
				linearBrush.StartPoint = points[0];
				linearBrush.EndPoint = points[1];
				linearBrush.Freeze();
				drawingContext.DrawRectangle(linearBrush, null, bounds);
			}	
			else {
				IConvergenceInfo convergenceInfo = gradientInfo.Convergence;
				GradientStopCollection stops = new GradientStopCollection();
				stops.Add(new GradientStop(firstColor.ToWpfColor(), 0));
				stops.Add(new GradientStop(secondColor.ToWpfColor(), 1));
				RadialGradientBrush brush = new RadialGradientBrush(stops);
				// The brush keeps relative box mapping, so the origin is the midpoint of the
				// convergence edges: Left and Right 1 with Top and Bottom 0 give (1, 0), the
				// top-right corner.
				brush.GradientOrigin = new Point((convergenceInfo.Left + convergenceInfo.Right) / 2, (convergenceInfo.Top + convergenceInfo.Bottom) / 2);
				drawingContext.DrawRectangle(brush, null, bounds);
			}
		}
	}
}
