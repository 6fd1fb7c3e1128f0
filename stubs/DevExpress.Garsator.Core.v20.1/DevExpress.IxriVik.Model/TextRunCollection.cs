// Stand-in for the rich-text engine's text run collection (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TextRunCollection {
        public TextRunBase First { get; set; }
    }
}
