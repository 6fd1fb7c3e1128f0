// Stand-in for the control suite's uri json source (absent framework).
namespace DevExpress.DataAccess.Json {
    public class UriJsonSource {
        public bool HeaderParameters { get; set; }
        public object AuthenticationInfo { get; set; }
    }
}
