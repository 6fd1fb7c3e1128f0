// Stand-in for the control suite's editor style settings (CheckEditStyleSettings) (absent framework).
namespace DevExpress.Garsator.Editors {
    public class CheckEditStyleSettings : BaseEditStyleSettings {
    }
}
