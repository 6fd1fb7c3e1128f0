// Stand-in for the control suite's multi query item ex (absent framework).
namespace DevExpress.DataAccess.UI.Native.Wizard {
    public class MultiQueryItemEx {
    }
}
