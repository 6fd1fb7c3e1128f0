// Stand-in for the control suite's json schema node (absent framework).
namespace DevExpress.DataAccess.Json {
    public class JsonSchemaNode {
        public JsonNodeType NodeType { get; set; }
        public System.Type Type { get; set; }
        public DevExpress.DataAccess.Json.JsonSchemaNode[] GetFlatModel() { return default; }
        public object GetFullName() { return default; }
    }
}
