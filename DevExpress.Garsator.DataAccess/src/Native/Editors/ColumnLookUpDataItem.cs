/*
 * Wraps a table name and a column name as a lookup entry whose captions the base class computes
 * lazily. A null table or a null column stands for an asterisk entry and gets a localized caption.
 * Other names go through the optional display-name provider, with the raw name as the fallback.
 * ColumnData turns the entry into a ColumnDataItem, using the all-columns kind when no column is
 * set.
 */
using System.Linq;
using DevExpress.Data;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ColumnLookUpDataItem : ColumnLookUpDataItemBase<ColumnDataItem> {
        private readonly IDisplayNameProvider displayNameProvider;

        public ColumnLookUpDataItem(string table, string column, IDisplayNameProvider displayNameProvider)
            : base(table, column) {
            this.displayNameProvider = displayNameProvider;
        }

        protected override string GetTableDisplayName(string tableName) {
            if(IsAsterisk(Table)) {
                return DataAccessLocalizer.GetString(DataAccessStringId.AsteriskColumnCaption);
            }
            return GetDisplayName(new[] { Table });
        }

        /// <summary>
        /// The provider gets the full path, so for Table "Orders" and Column "Id" it is asked about
        /// { "Orders", "Id" }, and "Id" is shown if it returns null.
        /// </summary>
        protected override string GetColumnDisplayName(string columnName, string tableName) {
            if(IsAsterisk(Column)) {
                return DataAccessLocalizer.GetString(DataAccessStringId.AsteriskAllColumnsCaption);
            }
            return GetDisplayName(new[] { Table, Column });
        }

        /// <summary>
        /// A new struct value is built on each read.
        /// </summary>
        public sealed override ColumnDataItem ColumnData => Column == null
            ? new ColumnDataItem(ColumnDataItem.Kind.AllColumns, Table, null)
            : new ColumnDataItem(Table, Column);

        private string GetDisplayName(string[] fieldAccessors) {
            if(fieldAccessors == null || !fieldAccessors.Any()) {
                return null;
            }

            if(displayNameProvider == null) {
                return fieldAccessors.Last();
            }

            return displayNameProvider.GetFieldDisplayName(fieldAccessors) ?? fieldAccessors.Last();

        }

        private bool IsAsterisk(string item) => item == null;
    }
}
