// Stand-in for the save dialog bottom pane behavior (absent from the part's sources); it takes the part's file dialog controller, so it cannot live in the stub assembly.
namespace DevExpress.Garsator.Dialogs.Native {
    public class SaveDialogBottomPaneBehavior : IFileDialogBottomPaneBehavior {
        public SaveDialogBottomPaneBehavior(FileDialogController dialogController) {
        }
    }
}
