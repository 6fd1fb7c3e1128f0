// Stand-in for the control suite's editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class BaseEditSettings {
    }
}
