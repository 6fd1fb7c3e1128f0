// Stand-in for the rich-text engine's cursor set (absent framework).
using DevExpress.Portable.Input;
namespace DevExpress.IxriVik.Utils {
    public static class RichEditCursors {
        public static IPortableCursor SizeNS { get; set; }
    }
}
