// Stand-in for the rich-text engine's table style (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TableStyle {
    }
}
