// Stand-in for the control suite's image source type converter (absent framework).
using System.ComponentModel;
namespace DevExpress.Garsator.Core.Internal {
    public class SvgImageSourceConverter : TypeConverter {
    }
}
