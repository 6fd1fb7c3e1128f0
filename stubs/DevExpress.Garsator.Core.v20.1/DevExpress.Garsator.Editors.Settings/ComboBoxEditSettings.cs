// Stand-in for the control suite's combo box editor settings (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Settings {
    public partial class ComboBoxEditSettings : BaseEditSettings {
        public string ValueMember { get; set; }
        public System.Collections.IList Items { get; set; }
    }
}
