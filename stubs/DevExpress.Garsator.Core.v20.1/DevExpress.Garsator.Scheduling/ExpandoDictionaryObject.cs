// Stand-in for the scheduler's dynamic custom-fields object (absent framework).
using System.Dynamic;

namespace DevExpress.Garsator.Scheduling {
	public class ExpandoDictionaryObject : DynamicObject {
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
	}
}
