// Stand-in for the control suite's object value converter (absent framework).
namespace DevExpress.Utils.Serializing.Helpers {
    public class ObjectConverter : System.ComponentModel.TypeConverter {
    }
}
