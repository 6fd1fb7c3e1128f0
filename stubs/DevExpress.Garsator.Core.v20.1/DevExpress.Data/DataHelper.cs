// Stand-in for a type of the data library's namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Data {
    public static class DataHelper {
    }
}
