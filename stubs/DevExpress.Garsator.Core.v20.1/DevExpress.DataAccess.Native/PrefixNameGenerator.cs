// Stand-in for the control suite's prefix name generator (absent framework).
namespace DevExpress.DataAccess.Native {
    public class PrefixNameGenerator {
    }
}
