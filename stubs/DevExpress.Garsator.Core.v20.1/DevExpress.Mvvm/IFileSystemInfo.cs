// Stand-in for the control suite's file system item contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IFileSystemInfo {
        string Name { get; }
        string DirectoryName { get; }
        bool Exists { get; }
        System.IO.FileAttributes Attributes { get; set; }
        void Delete();
        void MoveTo(string destFileName);
    }
}
