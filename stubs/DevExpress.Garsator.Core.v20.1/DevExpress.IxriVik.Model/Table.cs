// Stand-in for the rich-text engine's table (absent framework).
namespace DevExpress.IxriVik.Model {
    public class Table {
        public WidthUnit PreferredWidth { get; set; }
    }
}
