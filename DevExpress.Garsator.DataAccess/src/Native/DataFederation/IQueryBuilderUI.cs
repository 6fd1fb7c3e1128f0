/*
 * Gives the data federation query builder its join editor dialog and message box accessors.
 */
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    interface IQueryBuilderUI {
        IJoinEditorDialogAccessor JoinEditorDialogAccessor { get; }
        IMessageBoxAccessor MessageBoxAccessor { get; }
    }
}
