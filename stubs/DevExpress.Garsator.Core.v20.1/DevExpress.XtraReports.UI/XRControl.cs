// Stand-in for the report control (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRControl {
        public XRBindingCollection DataBindings { get; }
        public ExpressionBindingCollection ExpressionBindings { get; }
        public XtraReportBase Report { get; }
    }
}
