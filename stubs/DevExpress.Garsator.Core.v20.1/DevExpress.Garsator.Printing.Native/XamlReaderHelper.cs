// Stand-in for the printing layer's XAML loading helper (absent framework).
using System.IO;
namespace DevExpress.Garsator.Printing.Native {
    public static class XamlReaderHelper {
        public static object Load(Stream stream) { return default; }
    }
}
