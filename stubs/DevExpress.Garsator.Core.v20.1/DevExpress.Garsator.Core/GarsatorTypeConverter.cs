// Stand-in for the control suite's platform type converter (absent framework).
namespace DevExpress.Garsator.Core {
    public static class GarsatorTypeConverter {
        public static System.Windows.Media.Color ToPlatformColor(System.Drawing.Color color) {
            return default;
        }
    }
}
