// Stand-in for the control suite's command factory service (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public class SpreadsheetCommandFactoryService {
        public SpreadsheetCommandFactoryService(DevExpress.XtraSpreadsheet.ISpreadsheetControl control) {
        }
        /// <summary>
        /// Null here; the library returns the command's constructor.
        /// </summary>
        protected internal virtual System.Reflection.ConstructorInfo GetConstructorInfo(System.Type commandType) { return default; }
        protected internal virtual void PopulateConstructorTable(SpreadsheetCommandConstructorTable table) {
        }
    }
}
