// Stand-in for the control suite's UI thread sync service contract (absent framework).
namespace DevExpress.Office.Services.Implementation {
    public interface IThreadSyncService {
        void EnqueueInvokeInUIThread(System.Action action);
    }
}
