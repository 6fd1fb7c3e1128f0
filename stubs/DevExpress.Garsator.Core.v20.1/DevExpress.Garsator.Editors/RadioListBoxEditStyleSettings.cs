// Stand-in for the control suite's editor style settings (RadioListBoxEditStyleSettings) (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public class RadioListBoxEditStyleSettings : BaseEditStyleSettings {
        protected virtual Style GetItemContainerStyle(ListBoxEdit control) { return default; }
    }
}
