// Stand-in for the control suite's json data connection (absent framework).
namespace DevExpress.DataAccess.Json {
    public class JsonDataConnection {
        public object GetJsonSource() { return default; }
    }
}
