// Stand-in for the control suite's json schema node (absent framework).
namespace DevExpress.DataAccess.Json {
    public class JsonSchemaNode {
    }
}
