// Stand-in for the control suite's view model base (absent framework).
namespace DevExpress.Mvvm {
    public class ViewModelBase {
    }
}
