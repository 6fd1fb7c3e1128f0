// Stand-in for the control suite's toolbox visibility marker (absent framework).
using System;
namespace DevExpress.Garsator.Core {
    public class DXToolboxBrowsableAttribute : Attribute {
        public DXToolboxBrowsableAttribute(bool browsable) { }
    }
}
