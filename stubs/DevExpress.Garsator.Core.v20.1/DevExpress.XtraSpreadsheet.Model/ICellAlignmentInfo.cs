// Stand-in for the control suite's cell alignment contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface ICellAlignmentInfo {
        DevExpress.Export.Xl.XlHorizontalAlignment Horizontal { get; }
    }
}
