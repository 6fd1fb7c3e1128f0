// Stand-in for the folder browser dialog controller (absent from the part's sources); it derives from the part's DialogControllerBase, so it cannot live in the stub assembly.
namespace DevExpress.Garsator.Dialogs.Native {
    public class FolderBrowserDialogController : DialogControllerBase {
        public bool ShowNewFolderButton { get; set; }
        public string Description { get; set; }
    }
}
