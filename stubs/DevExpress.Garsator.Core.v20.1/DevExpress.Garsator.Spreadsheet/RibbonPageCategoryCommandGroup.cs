// Stand-in for the control suite's ribbon tool group that keeps its contextual page category up to date (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class RibbonPageCategoryCommandGroup {
        public void UpdateRibbonPageCategoryState() {
        }
    }
}
