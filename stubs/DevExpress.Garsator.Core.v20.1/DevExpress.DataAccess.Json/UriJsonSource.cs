// Stand-in for the control suite's uri json source (absent framework).
namespace DevExpress.DataAccess.Json {
    public class UriJsonSource {
        public HeaderParameterCollection HeaderParameters { get; set; }
        public AuthenticationInfo AuthenticationInfo { get; set; }
    }
}
