// Stand-in for the control suite's pivot table calculated field dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableCalculatedFieldViewModel : PivotTableCalculatedFieldItemViewModel {
        public string CalculatedField { get; set; }
        public System.Collections.Generic.List<string> CalculatedFieldsTable { get; set; }
        public System.Collections.Generic.IEnumerable<string> CalculatedFieldsValues { get; set; }
        public System.Collections.Generic.List<string> FieldTable { get; set; }
        public string NewFieldName { get; set; }
        public bool IsCalculatedFieldNeedsToBeUpdated { get; set; }
        public bool IsDeleteEnabled { get; set; }
        public bool IsModifyEnabled { get; set; }
        public bool IsModifyVisible { get; set; }
        public bool IsNewCalculatedFieldNeedsToAdd { get; set; }
        public int FindFieldIndex(string name) { return default; }
        public System.Collections.Generic.List<string> GetCalculatedFields() { return default; }
        public System.Collections.Generic.List<string> PopulateFieldTable() { return default; }
    }
}
