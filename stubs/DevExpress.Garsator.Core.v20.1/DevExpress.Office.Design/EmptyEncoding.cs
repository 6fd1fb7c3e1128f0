// Stand-in for the office designer's empty encoding placeholder (absent framework).
using System.Text;
namespace DevExpress.Office.Design {
    public static class EmptyEncoding {
        public static Encoding Instance { get; set; }
    }
}
