// Stand-in for the control suite's file description of the file dialog services (absent framework).
namespace DevExpress.Mvvm {
    public interface IFileInfo {
        string DirectoryName { get; }
        string Name { get; }
    }
}
