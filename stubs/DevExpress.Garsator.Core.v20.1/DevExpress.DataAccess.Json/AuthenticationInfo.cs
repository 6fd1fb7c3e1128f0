// Stand-in for the control suite's JSON source authentication info (absent framework).
namespace DevExpress.DataAccess.Json {
    public class AuthenticationInfo {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
