// Stand-in for the control suite's shell navigation controller (absent framework).
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.Navigation {
    public class NavigationController {
        public IShellObjectFolder CurrentFolder { get; set; }
        public bool ShowWrongPathMessageBox { get; set; }
        public void SetCurrentPath(string path) {
        }
        public string QueryCurrentPath() {
            return default;
        }
    }
}
