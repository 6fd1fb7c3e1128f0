// Stand-in for the MVVM window service extensions (absent framework).
namespace DevExpress.Mvvm {
    public static class WindowServiceExtensions {
        public static void Show(this IWindowService service, object viewModel) { }
    }
}
