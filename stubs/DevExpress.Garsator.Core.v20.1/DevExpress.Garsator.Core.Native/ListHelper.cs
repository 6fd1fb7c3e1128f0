// Stand-in for the control suite's list comparison helper (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Core.Native {
    public static class ListHelper {
        public static bool AreEqual(IList first, IList second) { return default; }
    }
}
