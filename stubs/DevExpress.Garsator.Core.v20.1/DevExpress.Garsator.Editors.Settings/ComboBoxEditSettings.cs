// Stand-in for the control suite's combo box editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class ComboBoxEditSettings : BaseEditSettings {
        public string ValueMember { get; set; }
        public System.Collections.IList Items { get; set; }
    }
}
