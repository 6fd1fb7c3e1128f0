/*
 * Gives the SQL query builder its join editor dialog, message boxes and display name provider,
 * plus a flag for light mode.
 */
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Sql;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.QueryBuilder {
    interface IQueryBuilderUI {
        IJoinEditorDialogAccessor JoinEditorDialogAccessor { get; }
        IMessageBoxAccessor MessageBoxAccessor { get; }
        IDisplayNameProvider DisplayNameProvider { get; }
        bool UseLightMode { get; }
    }
}
