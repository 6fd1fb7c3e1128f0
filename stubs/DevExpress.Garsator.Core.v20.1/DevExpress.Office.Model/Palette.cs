// Stand-in for the control suite's color palette (absent framework).
namespace DevExpress.Office.Model {
    public class Palette {
    }
}
