// Stand-in for the control suite's editor style settings (RadioListBoxEditStyleSettings) (absent framework).
namespace DevExpress.Garsator.Editors {
    public class RadioListBoxEditStyleSettings : BaseEditStyleSettings {
    }
}
