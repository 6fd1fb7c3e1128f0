// Stand-in for the control suite's localized description attribute for rich-text members (absent framework).
using System.ComponentModel;
namespace DevExpress.Garsator.RichEdit {
    public class DevExpressGarsatorRichEditLocalizedDescriptionAttribute : DescriptionAttribute {
        public DevExpressGarsatorRichEditLocalizedDescriptionAttribute(string name) {
        }
    }
}
