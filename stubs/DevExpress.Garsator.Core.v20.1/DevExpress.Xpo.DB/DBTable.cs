// Stand-in for the control suite's DB table (absent framework).
namespace DevExpress.Xpo.DB {
    public class DBTable {
        public bool IsView { get; set; }
        public string Name { get; set; }
    }
}
