// Stand-in for the rich-text engine's document settings (absent framework).
namespace DevExpress.IxriVik.Model {
    public class DocumentSettings {
        public int DefaultTabWidth { get; set; }
    }
}
