// Stand-in for the control suite's radio list box edit style settings (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Editors {
    public class RadioListBoxEditStyleSettings {
        protected virtual Style GetItemContainerStyle(ListBoxEdit control) { return default; }
    }
}
