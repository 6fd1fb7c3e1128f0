// Stand-in for the control suite's data source type (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceType {
        public static object Entity { get; set; }
        public static object Excel { get; set; }
        public static object Federation { get; set; }
        public static object Json { get; set; }
        public static object Object { get; set; }
        public static object XPObject { get; set; }
        public static object Xpo { get; set; }
    }
}
