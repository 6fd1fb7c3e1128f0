/*
 * Commits the editor value as soon as the IsExpression or Type cell of a parameter row changes.
 * The row then holds the new value before the cell loses focus, and ParameterGridTemplateSelector
 * reads these two properties to pick the value editor.
 */
using System.Linq.Expressions;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ParameterGridBehavior : Behavior<TableView>
    {
        protected override void OnAttached() {
            base.OnAttached();
            // With no view there is nothing to subscribe to.
            if(AssociatedObject == null)
                return;
            AssociatedObject.CellValueChanging += OnCellValueChanging;
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            if(AssociatedObject == null)
                return;
            AssociatedObject.CellValueChanging -= OnCellValueChanging;
        }
        void OnCellValueChanging(object sender, CellValueChangedEventArgs e) {
            // Property names are taken from expressions so they follow renames. Edits in other
            // columns are left to the grid's normal commit.
            if(e.Column.FieldName == ExpressionHelper.GetPropertyName<ParameterViewModel, bool>(x => x.IsExpression) ||
               e.Column.FieldName == ExpressionHelper.GetPropertyName<ParameterViewModel, System.Type>(x => x.Type)) {
                AssociatedObject.PostEditor();
            }
        }
    }
}
