// Stand-in for the control suite's open file dialog contract (absent framework).
namespace DevExpress.Utils.CommonDialogs {
    public interface IOpenFileDialog {
        string SafeFileName { get; }
        string[] SafeFileNames { get; }
    }
}
