// Stand-in for the MVVM helpers' view model base class (absent framework).
namespace DevExpress.Mvvm {
    public class ViewModelBase {
    }
}
