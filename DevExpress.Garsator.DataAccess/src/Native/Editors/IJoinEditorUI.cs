/*
 * Defines the UI services a join editor needs, here only message box access.
 */
using DevExpress.Garsator.DataAccess.Native.Sql;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public interface IJoinEditorUI {
        IMessageBoxAccessor MessageBoxAccessor { get; }
    }
}
