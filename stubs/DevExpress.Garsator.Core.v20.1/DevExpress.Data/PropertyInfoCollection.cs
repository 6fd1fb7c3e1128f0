// Stand-in for the control suite's property info collection (absent framework).
namespace DevExpress.Data {
    public class PropertyInfoCollection : System.Collections.Generic.List<PropertyInfo> {
    }
}
