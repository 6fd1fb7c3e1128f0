// Stand-in for the control suite's object member (absent framework).
namespace DevExpress.DataAccess.ObjectBinding {
    public class ObjectMember {
        public bool Highlighted { get; set; }
    }
}
