/*
 * A WPF editor for a data bar conditional formatting rule, backed by the rule view model held in
 * DataContext. When the data context changes, the option editors and their grid columns are sized
 * to fit the view model's lists. OnRender draws a live preview over the preview element: a
 * bordered box with the document skin colour, then a bar that is solid or gradient, with an
 * optional border. Each change to a fill, border or direction editor invalidates the visual so the
 * preview is redrawn. The negative value and axis button hides the hosting dialog and opens a
 * separate form.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Office.Internal;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Forms;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    /// <summary>
    /// Interaction logic for ConditionalFormattingDataBarControl.xaml
    /// </summary>
    public partial class ConditionalFormattingDataBarControl : UserControl {


        /// <summary>
        /// Every member that reads the view model assumes DataContext is a
        /// ConditionalFormattingRuleViewModelBase; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }

        public ConditionalFormattingDataBarControl() {
            InitializeComponent();
        }

        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            SetEditorsWidth();
        }

        /// <summary>
        /// Combo widths must be measured before they are copied: the value editors and the fixed
        /// pixel grid columns take the measured type editor widths, so each column lines up with
        /// its editor.
        /// </summary>
        void SetEditorsWidth() {
            WidthMeasurer.SetDesiredWidth(edtLowBoundValueType, edtHighBoundValueType, ViewModel.LowBoundValueTypeList, ViewModel.HighBoundValueTypeList);
            WidthMeasurer.SetDesiredWidth(edtFillType, (IEnumerable)ViewModel.DataBarFillTypeList);
            WidthMeasurer.SetDesiredWidth(edtBorderType, ViewModel.DataBarBorderTypeList);
            WidthMeasurer.SetDesiredWidth(edtBarDirection, (IEnumerable)ViewModel.DataBarDirectionList);

            edtLowBoundValue.Width = edtLowBoundValueType.Width;
            edtHighBoundValue.Width = edtHighBoundValueType.Width;

            lowBoundColumn.Width = new GridLength(edtLowBoundValueType.Width);
            highBoundColumn.Width = new GridLength(edtHighBoundValueType.Width);

            fillColumn.Width = new GridLength(edtFillType.Width);
            borderColumn.Width = new GridLength(edtBorderType.Width);
            barDirectionColumn.Width = new GridLength(edtBarDirection.Width);
        } 

        /// <summary>
        /// The preview element is located in this control's coordinate space. The background is
        /// drawn first so the bar paints over it; offset insets both layers by 3 pixels.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            int offset = 3;

            Rect previewRect = new Rect(GetPosition(preview), new Size(preview.ActualWidth, preview.ActualHeight));

            DrawBackground(drawingContext, offset, previewRect);
            DrawPreviewContent(drawingContext, offset, previewRect);
        }

        /// <summary>
        /// The full preview rect gets a 1-pixel system border, and the rect inset by offset on
        /// every side is filled with the skin colour. Example: a 100x20 preview at (10,10) gives an
        /// inner rect from (13,13) to (107,27).
        /// </summary>
        private void DrawBackground(DrawingContext drawingContext, int offset, Rect fillBounds) {
            Color backColor = ToMediaColor(ViewModel.Control.InnerControl.DocumentModel.SkinBackColor);

            Point startPoint = fillBounds.TopLeft;
            Point endPoint = fillBounds.BottomRight;

            Rect boundingRect;

            Rect rect = fillBounds;
            startPoint = new Point(startPoint.X + offset, startPoint.Y + offset);
            endPoint = new Point(endPoint.X - offset, endPoint.Y - offset);
            boundingRect = new Rect(startPoint, endPoint);

            SolidColorBrush skinColorBrush = new SolidColorBrush(backColor);


            drawingContext.DrawRectangle(null,
                new Pen(SystemColors.ActiveBorderBrush, 1),
                rect);
            drawingContext.DrawRectangle(skinColorBrush, null, boundingRect);
        }

        private void DrawPreviewContent(DrawingContext drawingContext, int offset, Rect fillBounds) {
            Point startPoint = fillBounds.TopLeft;
            Point endPoint = fillBounds.BottomRight;
            // A fifth of the width is left empty as the negative side of the bar. Example: width
            // 100 reserves 20, so a left-to-right bar spans X+3 to X+77.
            double negativeContainerWidth = fillBounds.Width / 5.0;
            bool isRightToLeftDocument = ViewModel.Control.Document.Options.Culture.TextInfo.IsRightToLeft;
            // The bar is pushed right, leaving the gap on the left, for the RightToLeft direction
            // or for Context when the document culture reads right to left.
            if (ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft || (ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.Context && isRightToLeftDocument)) {
                startPoint = new Point(startPoint.X + negativeContainerWidth + offset, startPoint.Y + offset);
                endPoint = new Point(endPoint.X - offset, endPoint.Y - offset);
            }
            else {
                startPoint = new Point(startPoint.X + offset, startPoint.Y + offset);
                endPoint = new Point(endPoint.X - negativeContainerWidth - offset, endPoint.Y - offset);
            }

            Rect rect = new Rect(startPoint, endPoint);
            if (ViewModel.GradientFill) {
                drawingContext.DrawRectangle(GetGradientBrush(isRightToLeftDocument), null, rect);
            }
            else {
                drawingContext.DrawRectangle(GetSolidBrush(ViewModel.FillColor), null, rect);
            }

            // The border is drawn after the fill, so it stays visible on top of it.
            if (ViewModel.HaveBorder)
                drawingContext.DrawRectangle(null,
                    new Pen(GetSolidBrush(ViewModel.BorderColor), 1),
                    rect);

        }

        /// <summary>
        /// A fully transparent colour is the faded end of the bar. For right alignment it goes
        /// first, so the bar fades in from the left; otherwise the fill colour goes first and fades
        /// out to the right.
        /// </summary>
        private LinearGradientBrush GetGradientBrush(bool isRightToLeft) {
            Color fillColor = Color.FromArgb(0, 0, 0, 0);
            bool isRightAlignment = ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft ||
                (ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.Context && isRightToLeft);

            LinearGradientBrush brush = isRightAlignment ? GetGradientBrushCore(fillColor, ToMediaColor(ViewModel.FillColor), isRightAlignment) :
                GetGradientBrushCore(ToMediaColor(ViewModel.FillColor), fillColor, isRightAlignment);

            return brush;
        }

        private LinearGradientBrush GetGradientBrushCore(Color first, Color second, bool isRightAlignment) {
            LinearGradientBrush brush = new LinearGradientBrush();
            brush.StartPoint = new Point(0, 0.5);
            brush.EndPoint = new Point(1, 0.5);
            brush.GradientStops.Add(CreateGradientStop(first, 0));

            if (isRightAlignment)
                brush.GradientStops.Add(CreateGradientStop(second, 0.75));
            else
                brush.GradientStops.Add(CreateGradientStop(first, 0.25));

            brush.GradientStops.Add(CreateGradientStop(second, 1));

            return brush;
        }

        private GradientStop CreateGradientStop(Color pointColor, double offset) {
            GradientStop stop = new GradientStop();
            stop.Color = pointColor;
            stop.Offset = offset;

            return stop;
        }

        private SolidColorBrush GetSolidBrush(System.Drawing.Color color) {
            return new SolidColorBrush(ToMediaColor(color));
        }

        /// <summary>
        /// Maps the element's top-left corner into this control's coordinates; TransformToAncestor
        /// throws InvalidOperationException if the element is not a descendant of this control.
        /// </summary>
        private Point GetPosition(Visual element) {
            var transform = element.TransformToAncestor(this);
            var pt = transform.Transform(new Point(0, 0));

            return pt;
        }

        /// <summary>
        /// A null colour becomes default(Color), which is empty, so both null and empty colours
        /// yield opaque black. Otherwise the ARGB channels are copied one by one.
        /// </summary>
        private System.Windows.Media.Color ToMediaColor(System.Drawing.Color? color) {
            if (color.GetValueOrDefault().IsEmpty) {
                return System.Windows.Media.Color.FromArgb(System.Drawing.Color.Black.A, System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B);
            }
            return System.Windows.Media.Color.FromArgb(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
        }

        /// <summary>
        /// These handlers only invalidate; OnRender then rebuilds the whole preview from the
        /// current view model values.
        /// </summary>
        private void OnFillTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            InvalidateVisual();
        }

        private void OnFillColorEditValueChanged(object sender, EditValueChangedEventArgs e) {
            InvalidateVisual();
        }

        private void OnBorderTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            InvalidateVisual();
        }

        private void OnBorderColorEditValueChanged(object sender, EditValueChangedEventArgs e) {
            InvalidateVisual();
        }

        private void OnDataBarDirectionEditValueChanged(object sender, EditValueChangedEventArgs e) {
            InvalidateVisual();
        }

        private void OnBtnNegativeValueAndAxisClick(object sender, RoutedEventArgs e) {
            // The hosting dialog is hidden first, before the negative value and axis form is
            // shown.
            GetDialog(Parent).Hide();
            ViewModel.ShowConditionalFormattingDataBarNegativeValueAndAxisForm();
        }

        /// <summary>
        /// Walks up the visual tree recursively and returns the nearest ModelessDXDialog, which may
        /// be the starting object itself.
        /// </summary>
        public ModelessDXDialog GetDialog(DependencyObject control) {
            ModelessDXDialog result = control as ModelessDXDialog;
            if (result != null)
                return result;
            return GetDialog(VisualTreeHelper.GetParent(control));
        }
    }
}
