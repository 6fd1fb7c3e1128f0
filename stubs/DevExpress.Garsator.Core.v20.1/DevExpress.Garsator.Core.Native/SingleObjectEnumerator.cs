// Stand-in for the control suite's enumerator over one object (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Core.Native {
    public class SingleObjectEnumerator : IEnumerator {
        public SingleObjectEnumerator(object obj) { }
        public object Current { get { return default; } }
        public bool MoveNext() { return default; }
        public void Reset() { }
    }
}
