// Stand-in for the open file dialog controller (absent from the part's sources); it derives from FileDialogController and takes the part's OpenFileDialogMode, so it cannot live in the stub assembly.
namespace DevExpress.Garsator.Dialogs.Native {
    public class OpenFileDialogController : FileDialogController {
        public OpenFileDialogMode OpenFileDialogMode { get; set; }
    }
}
