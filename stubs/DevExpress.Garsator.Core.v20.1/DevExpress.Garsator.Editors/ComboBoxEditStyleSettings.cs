// Stand-in for the control suite's editor style settings (ComboBoxEditStyleSettings) (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ComboBoxEditStyleSettings : BaseEditStyleSettings {
    }
}
