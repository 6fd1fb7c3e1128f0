// Stand-in for the control suite's cell variant value (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public struct VariantValue {
        public bool BooleanValue { get; set; }
        public string TextValue { get; set; }
    }
}
