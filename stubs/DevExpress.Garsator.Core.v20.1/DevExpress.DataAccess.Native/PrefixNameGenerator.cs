// Stand-in for the control suite's prefix name generator (absent framework).
namespace DevExpress.DataAccess.Native {
    public class PrefixNameGenerator {
        public PrefixNameGenerator(object arg0, object arg1, object arg2) { }
        public PrefixNameGenerator() { }
        public PrefixNameGenerator(object arg0, object arg1) { }
        public string GenerateName(System.Predicate<string> arg0) { return default; }
        public string GenerateNameFromStart(System.Predicate<string> arg0) { return default; }
    }
}
