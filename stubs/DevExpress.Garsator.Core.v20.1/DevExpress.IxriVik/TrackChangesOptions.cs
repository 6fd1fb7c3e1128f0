// Stand-in for the rich-text engine's TrackChangesOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class TrackChangesOptions : BaseOptions {
        public ChangedLinesMarkupPosition ChangedLinesMarkupPosition { get; set; }
        public TableCellRevisionColor DeletedCellColor { get; set; }
        public RevisionColor DeletionColor { get; set; }
        public DisplayDeletionStyle DisplayDeletionStyle { get; set; }
        public DisplayForReviewMode DisplayForReviewMode { get; set; }
        public DisplayFormatting DisplayFormatting { get; set; }
        public DisplayInsertionStyle DisplayInsertionStyle { get; set; }
        public DisplayDeletionStyle DisplayMovedFromStyle { get; set; }
        public DisplayInsertionStyle DisplayMovedToStyle { get; set; }
        public RevisionColor FormattingColor { get; set; }
        public TableCellRevisionColor InsertedCellColor { get; set; }
        public RevisionColor InsertionColor { get; set; }
        public TableCellRevisionColor MergedCellColor { get; set; }
        public RevisionColor MovedFromColor { get; set; }
        public RevisionColor MovedToColor { get; set; }
        public TableCellRevisionColor SplitCellColor { get; set; }
    }
}
