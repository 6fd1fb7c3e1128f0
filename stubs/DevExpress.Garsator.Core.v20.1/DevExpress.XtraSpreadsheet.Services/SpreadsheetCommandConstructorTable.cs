// Stand-in for the control suite's command constructor table (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public class SpreadsheetCommandConstructorTable {
    }
}
