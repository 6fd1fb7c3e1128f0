// Stand-in for the rich-text engine's document cache (absent framework).
using DevExpress.Office.Model;
namespace DevExpress.IxriVik.Model {
    public class DocumentCache {
        public ColorModelInfoCache ColorModelInfoCache { get; set; }
    }
}
