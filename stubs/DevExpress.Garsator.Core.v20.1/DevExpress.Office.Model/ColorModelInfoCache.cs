// Stand-in for the control suite's color model info cache (absent framework).
namespace DevExpress.Office.Model {
    public class ColorModelInfoCache {
        public ColorModelInfo this[int index] { get { return default; } }
    }
}
