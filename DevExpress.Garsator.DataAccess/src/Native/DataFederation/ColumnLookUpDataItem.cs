/*
 * Look-up entries for choosing a column in data federation editors: an ordinary table column, a
 * table's all-columns entry and a row-count entry. Each entry builds its ColumnDataItem on demand.
 * The two special entries mark their kind and pass a null column instead of a real column name.
 */
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class ColumnLookUpDataItem : ColumnLookUpDataItemBase<ColumnDataItem> {
        /// <summary>
        /// Optional display text; null lets the base class derive the display name from the column
        /// and table.
        /// </summary>
        string displayName;
        public ColumnLookUpDataItem(string table, string column, string displayName = null) : base(table, column) {
            this.displayName = displayName;
        }
        public override ColumnDataItem ColumnData {
            // Builds a new ColumnDataItem on every read, so callers never share one instance.
            get { return new ColumnDataItem(Table, Column); }
        }
        protected override string GetColumnDisplayName(string columnName, string tableName) {
            return displayName ?? base.GetColumnDisplayName(columnName, tableName);
        }
    }
    public class AllColumnsLookUpDataItem : ColumnLookUpDataItem {
        /// <summary>
        /// The localized all-columns caption is passed as the column name so it shows as the
        /// entry's text; ColumnData ignores it and passes a null column.
        /// </summary>
        public AllColumnsLookUpDataItem(string table) : base(table, DataAccessLocalizer.GetString(DataAccessStringId.QueryBuilderAllColumns)) {
        }
        public override ColumnDataItem ColumnData {
            get { return new ColumnDataItem(ColumnDataItem.Kind.AllColumns, Table, null); }
        }
    }
    public class RowCountLookUpDataItem : ColumnLookUpDataItem {
        /// <summary>
        /// Both the table and the column arguments are localized captions, so the Table that
        /// ColumnData later passes is caption text rather than a real table name.
        /// </summary>
        public RowCountLookUpDataItem() : base(DataAccessLocalizer.GetString(DataAccessStringId.QueryGroupMetaDataInfoNode), DataAccessLocalizer.GetString(DataAccessStringId.QueryGroupMetaDataInfoItemCount_Column)) {
        }
        public override ColumnDataItem ColumnData {
            get { return new ColumnDataItem(ColumnDataItem.Kind.RowCount, Table, null); }
        }
    }
}
