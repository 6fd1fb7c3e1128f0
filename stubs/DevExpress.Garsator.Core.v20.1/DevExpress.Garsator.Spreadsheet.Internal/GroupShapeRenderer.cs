// Stand-in for the control suite's group shape renderer (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class GroupShapeRenderer {
        public static void Render(DevExpress.XtraSpreadsheet.Model.GroupShape shape, System.Windows.Rect bounds, System.Windows.Media.VisualCollection container, bool renderEffects, bool renderChildren, bool renderUnsupportedItems) {
        }
    }
}
