// Stand-in for the control suite's master detail presenter (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailPresenter {
    }
}
