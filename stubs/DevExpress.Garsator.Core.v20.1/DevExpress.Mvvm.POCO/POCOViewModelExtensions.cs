// Stand-in for the control suite's view-model helper methods (absent framework).
namespace DevExpress.Mvvm.POCO {
    public static class POCOViewModelExtensions {
        public static bool IsInDesignMode(this object viewModel) { return default; }
    }
}
