// Stand-in for the control suite's combo box editor settings (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Settings {
    public partial class ComboBoxEditSettings : FrameworkContentElement {
    }
}
