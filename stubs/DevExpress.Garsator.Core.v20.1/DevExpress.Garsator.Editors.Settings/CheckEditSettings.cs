// Stand-in for the control suite's check editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class CheckEditSettings : BaseEditSettings {
    }
}
