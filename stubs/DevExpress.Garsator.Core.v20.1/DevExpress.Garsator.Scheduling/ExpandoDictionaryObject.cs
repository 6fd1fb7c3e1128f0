// Stand-in for the scheduler's dynamic custom-fields object (absent framework).
using System.Dynamic;

namespace DevExpress.Garsator.Scheduling {
	public class ExpandoDictionaryObject : DynamicObject {
		public ExpandoDictionaryObject(object owner) { }
	}
}
