// Stand-in for the control suite's database connection controls helper base (absent framework).
using System.Collections;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Wizard.Native {
    public class DbDataConnectionControlsHelperBase {
        protected virtual IExceptionHandler ExceptionHandler { get; }
        protected virtual IList Databases { get; }
        protected virtual WaitFormProvider CreateWaitFormProvider(CancellationTokenHook hook) { return default; }
        protected virtual void ShowError() { }
        protected void FillItemsListCore(DevExpress.DataAccess.Native.Sql.GetItemsListDelegate getItems) { }
    }
}
