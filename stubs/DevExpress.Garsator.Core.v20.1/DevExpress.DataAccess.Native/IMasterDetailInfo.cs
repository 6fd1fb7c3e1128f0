// Stand-in for the control suite's master detail info contract (absent framework).
namespace DevExpress.DataAccess.Native {
    public interface IMasterDetailInfo {
    }
}
