// Stand-in for the office controls' text encoding type converter (absent framework).
using System.ComponentModel;
namespace DevExpress.Office.Design {
    public class EncodingConverter : TypeConverter {
    }
}
