// Stand-in for the control suite's url resolver (absent framework).
namespace DevExpress.Utils {
    public class UrlResolver {
        public object TryGetRelativePath(object arg0, object arg1) { return default; }
    }
}
