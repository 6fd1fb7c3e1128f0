// Stand-in for the rich-text engine's custom document property item (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class CustomPropertyItem {
        public object LinkTarget { get; set; }
        public bool IsNotExistLink { get; set; }
    }
}
