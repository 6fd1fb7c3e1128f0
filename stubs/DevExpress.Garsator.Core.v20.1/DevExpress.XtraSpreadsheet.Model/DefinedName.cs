// Stand-in for the control suite's defined name model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DefinedName {
        public string Comment { get; set; }
    }
}
