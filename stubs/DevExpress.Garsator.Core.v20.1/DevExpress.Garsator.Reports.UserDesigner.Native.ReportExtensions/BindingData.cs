// Stand-in for the report designer's binding description (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions {
    public class BindingData {
        public BindingData(object source, string member) { }
        public object Source { get; set; }
        public string Member { get; set; }
        public XRBinding GetXRBinding(string propertyName, string formatString) { return default; }
    }
}
