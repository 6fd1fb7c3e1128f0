// Stand-in for the MVVM window service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IWindowService {
        string Title { get; set; }
    }
}
