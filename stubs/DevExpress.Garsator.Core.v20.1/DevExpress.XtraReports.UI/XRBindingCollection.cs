// Stand-in for the report control's data binding collection (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRBindingCollection {
        public XRBinding this[string propertyName] { get { return default; } }
        public void Add(XRBinding binding) { }
        public void Remove(XRBinding binding) { }
    }
}
