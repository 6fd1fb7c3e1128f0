// Stand-in for the control suite's header parameter collection (absent framework).
namespace DevExpress.DataAccess.Json {
    public class HeaderParameterCollection : System.Collections.Generic.List<HeaderParameter> {
    }
}
