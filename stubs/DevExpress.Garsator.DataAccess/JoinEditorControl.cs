// Stand-in for the control suite's join editor control (absent framework).
using System.Windows.Controls;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Garsator.DataAccess;

namespace DevExpress.Mvvm.UI.Interactivity {
    public class JoinEditorControl : Control, IJoinEditorUI {
        public IMessageBoxAccessor MessageBoxAccessor { get; }
    }
}
