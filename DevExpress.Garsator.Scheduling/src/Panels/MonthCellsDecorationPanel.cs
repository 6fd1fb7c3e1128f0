/*
 * Adds a today marker to month cell decoration. After the base decoration renders, a bar
 * TodayBorderThickness high is drawn across the top of the cell at TodayCellIndex, using the today
 * highlight brush for the first border resource. Both properties affect rendering, so changing
 * either redraws the panel, and the default index -1 draws no marker.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.XtraScheduler;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Panels {
    public class MonthCellsDecorationPanel : CellsDecorationPanel {
        public static readonly DependencyProperty TodayCellIndexProperty;
        public static readonly DependencyProperty TodayBorderThicknessProperty;

        public int TodayCellIndex {
            get => (int)GetValue(TodayCellIndexProperty);
            set => SetValue(TodayCellIndexProperty, value);
        }
        public double TodayBorderThickness {
            get => (double)GetValue(TodayBorderThicknessProperty);
            set => SetValue(TodayBorderThicknessProperty, value);
        }

        static MonthCellsDecorationPanel() {
            var dProp = DependencyPropertyRegistrator<MonthCellsDecorationPanel>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.TodayCellIndex, out TodayCellIndexProperty, -1, FrameworkPropertyMetadataOptions.AffectsRender)
                .Register(x => x.TodayBorderThickness, out TodayBorderThicknessProperty, 0.0, FrameworkPropertyMetadataOptions.AffectsRender)
                ;
        }

        /// <summary>
        /// When the base reports it did not render the default decoration, the marker is skipped
        /// and false is passed on.
        /// </summary>
        protected internal override bool RenderDefaultDecoration(DrawingContext dc, Rect viewPort) {
            if(!base.RenderDefaultDecoration(dc, viewPort))
                return false;
            if(TodayCellIndex > -1 && TodayBorderThickness > 0) {
                // Without a border resource, the empty resource is used for the brush lookup.
                var rItem = Borders?.GetAssociatedResource(0) ?? ResourceItemEmpty.Resource;
                var brush = BrushProvider?.GetCellTodayHighlightBrush(rItem, this);
                if(brush != null) {
                    // Cells are numbered row by row, so with 7 columns index 10 is row 1, column
                    // 3. The bar spans to the next column's offset, and its height is scaled by
                    // the DPI correction.
                    int r = TodayCellIndex / Columns;
                    int c = TodayCellIndex % Columns;
                    double leftOffset = CellsInfo.GetColumnOffset(c);
                    double topOffset = CellsInfo.GetRowOffset(r);
                    double width = CellsInfo.GetColumnOffset(c + 1) - leftOffset;
                    dc.DrawRectangle(brush, null, new Rect(leftOffset, topOffset, width, TodayBorderThickness * ScreenHelper.DpiThicknessCorrection));
                }
            }
            return true;
        }
    }
}
