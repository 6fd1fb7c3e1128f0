// Stand-in for the control suite's UI automation helper (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Automation {
    public static class AutomationHelper {
        /// <summary>
        /// All three overloads ignore their arguments and do nothing.
        /// </summary>
        public static void SetupUIElement(System.Windows.DependencyObject owner, string name, DevExpress.Garsator.Spreadsheet.SpreadsheetControlStringId id) {
        }
        public static void SetupUIElement(System.Windows.DependencyObject owner, string name, DevExpress.Garsator.Spreadsheet.SpreadsheetControlStringId id, DevExpress.Garsator.Spreadsheet.SpreadsheetControlStringId descriptionId) {
        }
        public static void SetupUIElement(System.Windows.DependencyObject element, string name) {
        }
    }
}
