// Stand-in for the control suite's pivot table model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotTable : ITableBase {
        public PivotCache Cache { get; set; }
        public void BeginTransaction(IErrorHandler errorHandler) {
        }
        public System.Collections.Generic.List<PivotField> Fields { get; set; }
        public void AddDataField(int fieldIndex, IErrorHandler errorHandler) {
        }
    }
}
