// Stand-in for the control suite's dialogs platform helpers (absent framework); it creates nodes for the part's DialogFoldersViewer, so it cannot live in the stub assembly.
using System;
using System.Windows;
using System.Windows.Media;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.View;
using DevExpress.Utils.CommonDialogs.Internal;
namespace DevExpress.Garsator.Dialogs.Native {
    public static class PlatformHelper {
        public static DialogResult ConvertToDialogResult(bool? dialogResult) {
            return default;
        }
        public static bool ConvertFromDialogResult(System.Windows.Forms.DialogResult dialogResult) {
            return default;
        }
        public static void UpdateByOwner(Window window, IntPtr hwndOwner) {
        }
        public static DialogFoldersViewerNode CreateFolderViewerNode(DialogFoldersViewer viewer, IShellObjectFolder folder) {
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
