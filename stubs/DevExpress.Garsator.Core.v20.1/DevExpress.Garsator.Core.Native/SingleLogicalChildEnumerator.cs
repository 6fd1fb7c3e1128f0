// Stand-in for the control suite's single logical child enumerator (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Core.Native {
	public class SingleLogicalChildEnumerator : IEnumerator {
		public SingleLogicalChildEnumerator(object child) { }
		public object Current { get { return default; } }
		public bool MoveNext() { return default; }
		public void Reset() { }
	}
}
