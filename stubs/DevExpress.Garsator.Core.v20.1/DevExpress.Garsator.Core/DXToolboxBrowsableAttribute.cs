// Stand-in for the control suite's toolbox visibility marker (absent framework).
using System;
namespace DevExpress.Garsator.Core {
    public class DXToolboxBrowsableAttribute : System.Attribute {
        public DXToolboxBrowsableAttribute() { }
        public DXToolboxBrowsableAttribute(bool browsable) { }
    }
}
