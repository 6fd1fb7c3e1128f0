/*
 * Draws a small preview of one conditional-formatting rule inside a row of the rules list. The
 * manager sets ViewInfo and Control when the preview loads. OnRender then builds a rectangle from
 * drawPanel's actual size and picks a drawer by the rule's Type, casting ViewInfo to the matching
 * view info class. Rule types other than color scale, data bar, icon set and formula draw nothing.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.XtraSpreadsheet;
    using DevExpress.XtraSpreadsheet.Forms;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using ConditionalFormattingType = DevExpress.XtraSpreadsheet.Model.ConditionalFormattingType;
    /// <summary>
    /// Interaction logic for ConditionalFormattingRulesManagerPreviewControl.xaml
    /// </summary>
    public partial class ConditionalFormattingRulesManagerPreviewControl : UserControl {
        Rect drawingRectangle;

        public ConditionalFormattingRulesManagerPreviewControl() {
            InitializeComponent();
        }

        public IConditionalFormattingViewInfo ViewInfo { get; set; }
        public ISpreadsheetControl Control { get; set; }
        /// <summary>
        /// Nothing is drawn until ViewInfo is set; the rectangle is rebuilt on each render, so it
        /// follows drawPanel's current size.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            if (ViewInfo == null)
                return;
            this.drawingRectangle = new Rect(new Point(0, 0), new Size(drawPanel.ActualWidth, drawPanel.ActualHeight));
            DrawConditionalFormattingPreviewBase drawer = CreatePreview(ViewInfo, drawingContext, drawingRectangle);
            if(drawer != null)
                drawer.Draw();
        }
        /// <summary>
        /// The formula drawer is given the rule's Format instead of the view info, and the color
        /// scale drawer is the only one not given Control.
        /// </summary>
        DrawConditionalFormattingPreviewBase CreatePreview(IConditionalFormattingViewInfo viewInfo, DrawingContext drawingContext, Rect drawingRectangle) {
            switch (viewInfo.Type) {
                case ConditionalFormattingType.ColorScale:
                    return new DrawColorScaleConditionalFormattingPreview((ColorScaleConditionalFormattingViewInfo)viewInfo, drawingContext, drawingRectangle);
                case ConditionalFormattingType.DataBar:
                    return new DrawDataBarConditionalFormattingPreview(Control, (DataBarConditionalFormattingViewInfo)viewInfo, drawingContext, drawingRectangle);
                case ConditionalFormattingType.IconSet:
                    return new DrawIconSetConditionalFormattingPreview(Control, (IconSetConditionalFormattingViewInfo)viewInfo, drawingContext, drawingRectangle);
                case ConditionalFormattingType.Formula:
                    return new DrawFormulaConditionalFormattngPreview(Control, ((FormulaConditionalFormattingViewInfoBase)viewInfo).Format, drawingContext, drawingRectangle);
                default:
                    return null;
            }
        }
    }
}
