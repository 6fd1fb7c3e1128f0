// Stand-in for the control suite's drawing size conversion extensions (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Extensions.Internal {
    public static class DrawingSizeExtensions {
        public static System.Windows.Size ToSize(this System.Drawing.Size size) { return default; }
    }
}
