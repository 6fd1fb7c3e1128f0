// Stand-in for the control suite's localized description attribute for core members (absent framework).
using System.ComponentModel;
namespace DevExpress.Garsator {
    public class DevExpressGarsatorCoreLocalizedDescriptionAttribute : DescriptionAttribute {
        public DevExpressGarsatorCoreLocalizedDescriptionAttribute(string name) {
        }
    }
}
