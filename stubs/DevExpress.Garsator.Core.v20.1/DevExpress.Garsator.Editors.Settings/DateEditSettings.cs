// Stand-in for the control suite's date editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class DateEditSettings : BaseEditSettings {
    }
}
