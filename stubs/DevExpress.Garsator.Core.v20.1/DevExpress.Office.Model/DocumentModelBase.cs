// Stand-in for the control suite's document model base (absent framework).
namespace DevExpress.Office.Model {
    public abstract class DocumentModelBase<TFormat> {
        public static float Dpi { get { return default; } }
        public static float DpiX { get { return default; } }
        public static float DpiY { get { return default; } }
    }
}
