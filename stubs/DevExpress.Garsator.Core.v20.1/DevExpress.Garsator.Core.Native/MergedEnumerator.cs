// Stand-in for the control suite's enumerator over several enumerators (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Core.Native {
    public class MergedEnumerator : System.Collections.IEnumerator {
        public MergedEnumerator(params IEnumerator[] enumerators) { }
        public object Current { get { return default; } }
        public bool MoveNext() { return default; }
        public void Reset() { }
    }
}
