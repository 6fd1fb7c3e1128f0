// Stand-in for the control suite's image editor settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class ImageEditSettings : BaseEditSettings {
        public bool ShowMenu { get; set; }
        public System.Windows.Media.Stretch Stretch { get; set; }
    }
}
