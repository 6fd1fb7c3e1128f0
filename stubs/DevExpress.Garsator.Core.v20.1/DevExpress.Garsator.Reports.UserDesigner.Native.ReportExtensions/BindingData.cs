// Stand-in for the report designer's binding description (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions {
    public class BindingData {
        public object Source { get; set; }
        public string Member { get; set; }
    }
}
