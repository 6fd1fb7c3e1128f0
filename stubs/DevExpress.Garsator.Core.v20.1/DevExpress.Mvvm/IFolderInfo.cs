// Stand-in for the control suite's folder item contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IFolderInfo : IFileSystemInfo {
        string Path { get; }
    }
}
