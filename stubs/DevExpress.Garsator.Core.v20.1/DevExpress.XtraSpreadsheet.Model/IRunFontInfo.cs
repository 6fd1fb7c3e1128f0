// Stand-in for the control suite's font settings contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IRunFontInfo {
        System.Drawing.Color Color { get; }
    }
}
