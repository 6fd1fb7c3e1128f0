// Stand-in for the rich-text engine's table borders contract (absent framework).
using DevExpress.Office.Model;
namespace DevExpress.IxriVik.Model {
    public interface ITableBorders {
        BorderBase TopBorder { get; }
        BorderBase RightBorder { get; }
        BorderBase BottomBorder { get; }
        BorderBase LeftBorder { get; }
        BorderBase InsideHorizontalBorder { get; }
        BorderBase InsideVerticalBorder { get; }
    }
}
