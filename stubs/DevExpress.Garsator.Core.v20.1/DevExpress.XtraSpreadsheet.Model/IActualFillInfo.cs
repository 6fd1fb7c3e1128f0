// Stand-in for the control suite's actual fill info contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IActualFillInfo {
        ModelFillType FillType { get; }
        DevExpress.Export.Xl.XlPatternType PatternType { get; }
        System.Drawing.Color ForeColor { get; }
    }
}
