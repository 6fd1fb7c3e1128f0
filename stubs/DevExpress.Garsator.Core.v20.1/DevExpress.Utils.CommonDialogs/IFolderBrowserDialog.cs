// Stand-in for the control suite's folder browser dialog contract (absent framework).
namespace DevExpress.Utils.CommonDialogs {
    public interface IFolderBrowserDialog {
    }
}
