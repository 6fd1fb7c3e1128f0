// Stand-in for the control suite's view contract (absent framework).
using System;

namespace DevExpress.Utils {
    public interface IView<T> {
        event EventHandler Cancel;
        event EventHandler Ok;
        void BeginUpdate();
        void EndUpdate();
        void RegisterPresenter(T presenter);
        void Start();
        void Stop();
        void Warning(string message);
    }
}
