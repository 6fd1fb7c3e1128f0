// Stand-in for the control suite's current window service contract (absent framework).
namespace DevExpress.DataAccess.Native {
    public interface ICurrentWindowService {
        void Close();
    }
}
