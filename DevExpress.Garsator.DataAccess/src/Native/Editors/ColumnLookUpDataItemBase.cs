/*
 * Holds a table name and a column name and caches their display captions. Subclasses decide how
 * captions are made, and by default the raw names are shown.
 */
using System;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public abstract class ColumnLookUpDataItemBase<T> where T : struct {
        private readonly Lazy<string> tableDisplayName;
        private readonly Lazy<string> columnDisplayName;

        public abstract T ColumnData { get; }

        public string Table { get; }

        public string TableDisplayName => tableDisplayName.Value;

        public string Column { get; }

        public string ColumnDisplayName => columnDisplayName.Value;

        public ColumnLookUpDataItemBase(string table, string column) {
            Table = table;
            Column = column;
            // Lazy defers the virtual calls to first read. Overrides therefore run after the
            // derived constructor has set its own fields, such as a display-name provider, and
            // each caption is computed only once.
            tableDisplayName = new Lazy<string>(() => GetTableDisplayName(Table));
            columnDisplayName = new Lazy<string>(() => GetColumnDisplayName(Column, Table));
        }

        protected virtual string GetTableDisplayName(string tableName) => tableName;

        protected virtual string GetColumnDisplayName(string columnName, string tableName) => columnName;
    }
}
