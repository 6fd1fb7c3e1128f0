// Stand-in for the control suite's radio list box edit style settings (absent framework).
namespace DevExpress.Garsator.Editors {
    public class RadioListBoxEditStyleSettings {
    }
}
