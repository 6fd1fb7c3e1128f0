/*
 * Keys for the resource tree's context menu: new resource, new group, delete, rename and find.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum ResourceTreeCommandBarThemeKeys {
        ContextMenu_NewResource,
        ContextMenu_NewGroup,
        ContextMenu_Delete,
        ContextMenu_Rename,
        ContextMenu_Find
    }
}
