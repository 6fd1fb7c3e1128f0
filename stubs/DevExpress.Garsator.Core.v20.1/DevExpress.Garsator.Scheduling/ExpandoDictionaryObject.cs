// Stand-in for the scheduler's dynamic custom-fields object (absent framework).
using System.Dynamic;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Values set through the indexer are dropped and reads give null; GetEnumerator returns null.
	/// </summary>
	public class ExpandoDictionaryObject : DynamicObject, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> {
		public ExpandoDictionaryObject() { }
		public ExpandoDictionaryObject(object owner) { }
		public object this[string name] { get { return default; } set { } }
		public PropertyTracker Tracker { get; }
		public System.Collections.Generic.IEnumerable<string> Properties { get; }
		public void Clear() { }
		public class PropertyTracker {
			public bool IsActive { get; }
			public System.Collections.Generic.IEnumerable<string> Changes { get; }
			public void Start() { }
			public void Stop() { }
		}
		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator() { return default; }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return default; }
	}
}
