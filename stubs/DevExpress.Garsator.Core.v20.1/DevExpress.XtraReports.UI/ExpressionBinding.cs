// Stand-in for the report control's expression binding (absent framework).
namespace DevExpress.XtraReports.UI {
    public class ExpressionBinding {
        public ExpressionBinding(string eventName, string propertyName, string expression) { }
        public string Expression { get; set; }
    }
}
