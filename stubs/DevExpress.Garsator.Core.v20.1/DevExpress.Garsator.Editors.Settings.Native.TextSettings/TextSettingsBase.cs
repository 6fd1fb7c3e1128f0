// Stand-in for the control suite's editor text settings base (absent framework).
namespace DevExpress.Garsator.Editors.Settings.Native.TextSettings {
    public class TextSettingsBase {
    }
}
