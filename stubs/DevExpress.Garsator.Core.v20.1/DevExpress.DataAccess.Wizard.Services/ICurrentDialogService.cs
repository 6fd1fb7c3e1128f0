// Stand-in for the control suite's current dialog service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface ICurrentDialogService {
        object Close();
        void Close(object arg0);
    }
}
