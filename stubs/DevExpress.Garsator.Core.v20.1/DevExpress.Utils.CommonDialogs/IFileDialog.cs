// Stand-in for the control suite's file dialog contract (absent framework).
namespace DevExpress.Utils.CommonDialogs {
    public interface IFileDialog {
        FileDialogCustomPlacesCollection CustomPlaces { get; }
    }
}
