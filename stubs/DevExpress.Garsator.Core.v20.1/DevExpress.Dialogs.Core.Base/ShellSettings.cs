// Stand-in for the control suite's shell view settings (absent framework).
namespace DevExpress.Dialogs.Core.Base {
    public class ShellSettings {
        public static ShellSettings Settings { get; }
        public bool ShowHiddenItems { get; }
    }
}
