// Stand-in for the control suite's property info collection (absent framework).
namespace DevExpress.Data {
    public class PropertyInfoCollection {
        public void Add(object arg0) { }
        public void Clear() { }
    }
}
