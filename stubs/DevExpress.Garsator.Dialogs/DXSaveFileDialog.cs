// Stand-in for the styled save file dialog (absent from the part's sources); it derives from the part's DXFileDialog, so it cannot live in the stub assembly.
using System;
using DevExpress.Garsator.Dialogs.Native;
namespace DevExpress.Garsator.Dialogs {
    public class DXSaveFileDialog : DXFileDialog {
        protected override FileDialogController CreateFileDialogController() {
            return default;
        }
        protected override string GetDefaultTitle() {
            return default;
        }
        protected override bool ShowDefaultCommonDialog(IntPtr hwndOwner) {
            return default;
        }
    }
}
