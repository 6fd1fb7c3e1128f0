// Stand-in for a type of the MVVM helpers' POCO view model namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Mvvm.POCO {
    public static class ViewModelSource {
    }
}
