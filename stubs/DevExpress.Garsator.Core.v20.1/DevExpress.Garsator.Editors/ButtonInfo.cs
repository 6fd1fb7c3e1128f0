// Stand-in for the control suite's editor button info (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Editors {
    public class ButtonInfo : FrameworkElement {
    }
}
