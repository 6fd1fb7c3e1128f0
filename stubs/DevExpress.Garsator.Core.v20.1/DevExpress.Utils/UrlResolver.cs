// Stand-in for the control suite's url resolver (absent framework).
namespace DevExpress.Utils {
    public class UrlResolver {
        public bool TryGetRelativePath(string path, out string relativePath) { relativePath = default; return default; }
    }
}
