// Stand-in for the rich-text engine's table style form controller (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class TableStyleFormController {
    }
}
