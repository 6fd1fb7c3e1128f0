// Stand-in for the MVVM helpers' file system item wrapper (absent framework).
namespace DevExpress.Mvvm.UI {
    public class FileInfoWrapper {
        public static FileInfoWrapper CreateDirectoryWrapper(string directoryName) {
            return default;
        }
    }
}
