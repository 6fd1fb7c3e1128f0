// Stand-in for the control suite's object type converter (absent framework).
using System.ComponentModel;
namespace DevExpress.Garsator.Core.Native {
    public class ObjectConverter : TypeConverter {
    }
}
