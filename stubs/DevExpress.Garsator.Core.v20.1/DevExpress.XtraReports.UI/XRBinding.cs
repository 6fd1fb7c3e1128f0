// Stand-in for the report control's data binding (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRBinding {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }
}
