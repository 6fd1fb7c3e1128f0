// Stand-in for the control suite's toolbox visibility attribute (absent framework).
using System;
namespace DevExpress.Garsator {
	public class DXToolboxBrowsableAttribute : Attribute {
		public DXToolboxBrowsableAttribute() { }
		public DXToolboxBrowsableAttribute(bool browsable) { }
	}
}
