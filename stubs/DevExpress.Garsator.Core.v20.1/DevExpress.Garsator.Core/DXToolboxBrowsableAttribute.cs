// Stand-in for the control suite's toolbox visibility attribute (absent framework).
namespace DevExpress.Garsator.Core {
    public class DXToolboxBrowsableAttribute : System.Attribute {
        public DXToolboxBrowsableAttribute(bool browsable) {
        }
    }
}
