/*
 * Band drop panel for group footers that narrows the first column and the leftmost bands by the
 * row's summary offset. Row data comes from the DataContext as GroupSummaryRowData. When there is
 * none, widths fall back to the base panel and tree column offsets are zero.
 */
using DevExpress.Garsator.Data;
using System.Windows;
using DevExpress.Garsator.Grid.Native;
using System;

namespace DevExpress.Garsator.Grid {
    public class GroupFooterBandsNoneDropPanel : BandsNoneDropPanel {
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register("Level", typeof(int), typeof(GroupFooterBandsNoneDropPanel), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsMeasure));
        public int Level {
            get { return (int)GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }
        internal GroupSummaryRowData RowData { get { return DataContext as GroupSummaryRowData; } }
        protected internal override double GetColumnWidth(ColumnBase column) {
            double width = base.GetColumnWidth(column);
            // Only the first column is trimmed, by both the row offset and the view's left data
            // area indent.
            if (RowData != null && GroupSummaryLayoutCalculator.IsFirstColumn(column, RowData))
                width -= RowData.Offset + ((ITableView)RowData.View).TableViewBehavior.ViewInfo.ActualLeftDataAreaIndent;
            return width;
        }
        protected internal override double GetBandWidth(BandBase band) {
            // A band with no left sibling loses the offset, clamped at zero: a header width of 40
            // with an offset of 60 gives 0.
            if(!band.HasLeftSibling && RowData != null) return Math.Max(0, band.ActualHeaderWidth - RowData.Offset);
            return base.GetBandWidth(band);
        }
        protected internal override double GetTreeColumnOffset(ColumnBase column) {
            if(RowData == null)
                return 0;
            return RowData.GetTreeColumnOffset(column);
        }
    }
}
