// Stand-in for the control suite's default text encoding (absent framework).
using System.Text;
namespace DevExpress.Utils {
    public static class DXEncoding {
        public static Encoding Default { get; set; }
    }
}
