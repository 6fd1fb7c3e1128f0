// Stand-in for the MVVM helpers' POCO view model namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Mvvm.POCO {
    public static class ViewModelSource {
    }
}
