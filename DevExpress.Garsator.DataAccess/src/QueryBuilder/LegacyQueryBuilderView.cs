/*
 * Query builder view that shows the selection in a tree-list grid. The static constructor only
 * sets up the default style. OnApplyTemplate looks up the grid template part and keeps its view,
 * but only when that view is a TreeListView. RenameTable then uses that view to open an in-place
 * editor on the current column. When the grid part is missing or its view is another type, the
 * view stays null and renaming does only the base work.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Mvvm.UI.Native;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    [TemplatePart(Name = PART_GridControl, Type = typeof(GridControl))]
    public class LegacyQueryBuilderView : QueryBuilderViewBase
    {
        private const string PART_GridControl = "PART_GridControl";
        static LegacyQueryBuilderView()
        {
            DependencyPropertyRegistrator<LegacyQueryBuilderView>.New().OverrideDefaultStyleKey();
        }
        /// <summary>
        /// Editing is turned on for the current column so the rename editor opens, then turned
        /// back off when that editor loses focus; both handlers remove themselves so each rename
        /// attaches only once.
        /// </summary>
        protected override void RenameTable(string name)
        {
            base.RenameTable(name);
            if (view == null)
                return;
            view.DataControl.CurrentColumn.AllowEditing = DevExpress.Utils.DefaultBoolean.True;
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            TreeListEditorEventHandler shownEditor = null;
            shownEditor = (sender_showEditor, event_showEditor) =>
            {
                RoutedEventHandler lostFocus = null;
                lostFocus = (s, e) =>
                {
                    view.DataControl.CurrentColumn.AllowEditing = DevExpress.Utils.DefaultBoolean.False;
                    view.ActiveEditor.LostFocus -= lostFocus;
                };
                view.ActiveEditor.LostFocus += lostFocus;
                view.ShownEditor -= shownEditor;
            };
            view.ShownEditor += shownEditor;
            // Subscribed before ShowEditor so the ShownEditor event raised by this call is caught.
            view.ShowEditor();
        }
        TreeListView view
        {
            get;
            set;
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var gridControl = GetTemplateChild(PART_GridControl) as GridControl;
            if (gridControl == null)
                return;
            // The as cast leaves view null when the grid uses another view type.
            view = gridControl.View as TreeListView;
        }
    }
    public class LegacyQueryBuilderViewExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new LegacyQueryBuilderView();
        }
    }
}
