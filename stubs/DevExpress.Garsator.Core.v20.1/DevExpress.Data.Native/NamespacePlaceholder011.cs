// Stand-in that only makes the data library's native namespace exist (absent framework); part 011 imports it without using a type from it.
namespace DevExpress.Data.Native {
    static class NamespacePlaceholder011 {
    }
}
