// Stand-in for the control suite's merged enumerator (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public class MergedEnumerator : System.Collections.IEnumerator {
        public MergedEnumerator(params System.Collections.IEnumerator[] enumerators) {
        }
        public object Current { get { return default; } }
        public bool MoveNext() { return default; }
        public void Reset() {
        }
    }
}
