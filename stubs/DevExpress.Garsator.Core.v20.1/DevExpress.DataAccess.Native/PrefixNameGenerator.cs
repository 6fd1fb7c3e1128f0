// Stand-in for the control suite's prefix name generator (absent framework).
namespace DevExpress.DataAccess.Native {
    public class PrefixNameGenerator {
        public object GenerateName(object arg0) { return default; }
        public object GenerateNameFromStart(object arg0) { return default; }
    }
}
