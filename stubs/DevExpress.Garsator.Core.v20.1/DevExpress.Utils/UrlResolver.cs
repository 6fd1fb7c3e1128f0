// Stand-in for the control suite's url resolver (absent framework).
namespace DevExpress.Utils {
    public class UrlResolver {
    }
}
