// Stand-in for the control suite's workbook contract (absent framework).
namespace DevExpress.Spreadsheet {
    public interface IWorkbook {
        DocumentOptions Options { get; }
    }
}
