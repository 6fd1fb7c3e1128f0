// Stand-in for the dialogs' file dialog bottom pane behavior contract (absent framework).
namespace DevExpress.Garsator.Dialogs.Native {
    public interface IFileDialogBottomPaneBehavior {
    }
}
