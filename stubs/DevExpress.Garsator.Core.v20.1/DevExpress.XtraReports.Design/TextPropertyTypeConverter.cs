// Stand-in for the report designer's text property converter (absent framework).
using System.ComponentModel;
namespace DevExpress.XtraReports.Design {
    public class TextPropertyTypeConverter : TypeConverter {
    }
}
