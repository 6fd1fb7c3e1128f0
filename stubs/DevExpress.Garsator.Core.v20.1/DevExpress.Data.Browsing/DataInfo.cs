// Stand-in for the data browsing layer's data source and member pair (absent framework).
namespace DevExpress.Data.Browsing {
    public class DataInfo {
        public DataInfo(object source, string member, string displayName) { }
    }
}
