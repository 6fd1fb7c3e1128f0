// Stand-in for the control suite's layout unit converter (absent framework).
namespace DevExpress.Office.Layout {
    public abstract class DocumentLayoutUnitConverter {
    }
}
