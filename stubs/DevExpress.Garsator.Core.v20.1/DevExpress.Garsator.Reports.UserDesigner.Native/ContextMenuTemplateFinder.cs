// Stand-in for the report designer's context-menu template lookup (absent framework).
using System.Windows;
using DevExpress.Garsator.Reports.UserDesigner.FieldList;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public static class ContextMenuTemplateFinder {
        public static DataTemplate FindByFieldListNode(FieldListNodeBase node) { return default; }
    }
}
