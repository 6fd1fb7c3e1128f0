// Stand-in for the office engine's color model info cache (absent framework).
namespace DevExpress.Office.Model {
    public class ColorModelInfoCache {
        public ColorModelInfo this[int index] { get { return default; } }
    }
}
