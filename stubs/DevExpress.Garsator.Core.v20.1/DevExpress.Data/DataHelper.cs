// Stand-in for the data library's namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Data {
    public static class DataHelper {
    }
}
