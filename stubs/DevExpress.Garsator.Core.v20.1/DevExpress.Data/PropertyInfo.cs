// Stand-in for the control suite's property info (absent framework).
namespace DevExpress.Data {
    public class PropertyInfo {
        public PropertyInfo() { }
        public PropertyInfo(object arg0, object arg1, object arg2) { }
        public string Name { get; set; }
        public System.Type Type { get; set; }
    }
}
