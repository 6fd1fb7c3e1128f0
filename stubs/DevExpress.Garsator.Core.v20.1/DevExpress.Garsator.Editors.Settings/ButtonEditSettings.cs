// Stand-in for the control suite's button editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class ButtonEditSettings : BaseEditSettings {
        public bool? IsTextEditable { get; set; }
    }
}
