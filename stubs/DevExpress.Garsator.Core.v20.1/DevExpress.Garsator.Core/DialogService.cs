// Stand-in for the control suite's dialog service (absent framework).
namespace DevExpress.Garsator.Core {
    public class DialogService {
        protected virtual void OnAttached() { }
    }
}
