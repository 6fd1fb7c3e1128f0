// Stand-in for the portable layer's data object conversion (absent framework).
using System.Windows.Forms;
namespace DevExpress.Portable.Input {
    public static class PortableDataObjectExtensions {
        public static IDataObject ToPlatform(this IPortableDataObject dataObject) { return default; }
    }
}
