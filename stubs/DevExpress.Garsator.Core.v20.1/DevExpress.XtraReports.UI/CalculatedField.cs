// Stand-in for the report's calculated field (absent framework).
namespace DevExpress.XtraReports.UI {
    public class CalculatedField {
        public string Name { get; set; }
    }
}
