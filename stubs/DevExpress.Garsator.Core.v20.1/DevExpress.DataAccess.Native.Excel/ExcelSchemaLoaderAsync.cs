// Stand-in for the control suite's asynchronous spreadsheet schema loader (absent framework).
using System;
using System.Threading;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Native.Excel {
    public static class ExcelSchemaLoaderAsync {
        public static FieldInfo[] GetSchema(Func<CancellationToken, FieldInfo[]> getSchema, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler) { return default; }
    }
}
