// Stand-in for the control suite's dialogs platform helpers (absent framework).
using System.Windows.Media;
using DevExpress.Dialogs.Core.View;
using DevExpress.Utils.CommonDialogs.Internal;
namespace DevExpress.Garsator.Dialogs.Native {
    public static class PlatformHelper {
        public static DialogResult ConvertToDialogResult(bool? dialogResult) {
            return default;
        }
        public static ImageSource GetSvgImage(string path) {
            return default;
        }
        public static ImageSource GetViewModeSvgImage(ViewMode viewMode) {
            return default;
        }
        public static string GetViewModeLocalizedString(ViewMode viewMode) {
            return default;
        }
    }
}
