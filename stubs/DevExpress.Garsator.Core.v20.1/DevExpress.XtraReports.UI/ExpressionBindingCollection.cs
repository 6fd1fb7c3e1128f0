// Stand-in for the report control's expression binding collection (absent framework).
namespace DevExpress.XtraReports.UI {
    public class ExpressionBindingCollection {
        public ExpressionBinding this[string eventName, string propertyName] { get { return default; } }
        public void Add(ExpressionBinding binding) { }
        public void Remove(ExpressionBinding binding) { }
    }
}
