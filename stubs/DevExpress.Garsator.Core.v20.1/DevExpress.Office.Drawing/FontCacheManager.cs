// Stand-in for the control suite's font cache manager (absent framework).
namespace DevExpress.Office.Drawing {
    public abstract class FontCacheManager {
    }
}
