// Stand-in for the control suite's editor style settings (CheckedListBoxEditStyleSettings) (absent framework).
namespace DevExpress.Garsator.Editors {
    public class CheckedListBoxEditStyleSettings : BaseEditStyleSettings {
    }
}
