// Stand-in for the control suite's bindable base (absent framework).
namespace DevExpress.Mvvm {
    public class BindableBase {
    }
}
