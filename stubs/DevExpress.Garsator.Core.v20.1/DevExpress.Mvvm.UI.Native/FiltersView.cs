// Stand-in for the control suite's filters view (absent framework).
namespace DevExpress.Mvvm.UI.Native {
    public class FiltersView {
    }
}
