// Stand-in for the control suite's join editor control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Mvvm.UI.Interactivity {
    public class JoinEditorControl : Control {
    }
}
