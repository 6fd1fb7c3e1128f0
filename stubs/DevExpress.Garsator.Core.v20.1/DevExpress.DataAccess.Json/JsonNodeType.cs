// Stand-in for the control suite's json schema node kind (absent framework).
namespace DevExpress.DataAccess.Json {
    public enum JsonNodeType {
        Property
    }
}
