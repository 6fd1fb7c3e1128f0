/*
 * Attaches to a grid TableView and commits the active edit as soon as a parameter's Type or
 * IsExpression cell starts changing. These are the two values that ParameterGridTemplateSelector2
 * reads to pick a cell template.
 */
using System.Linq;
using System.Linq.Expressions;
using DevExpress.DataAccess.UI;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Printing.Native.Editors;
using DevExpress.XtraReports.Design;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ParameterGridBehavior2 : Behavior<TableView> {
		protected override void OnAttached() {
			base.OnAttached();
			AssociatedObject.CellValueChanging += OnCellValueChanging;
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			AssociatedObject.CellValueChanging -= OnCellValueChanging;
		}

		/// <summary>
		/// The names come from lambdas, so they follow renames of the IParameterViewModel
		/// properties.
		/// </summary>
		private static readonly string[] UpdatableFieldNames = new string[] {
			ExpressionHelper.GetPropertyName<IParameterViewModel, System.Type>(x => x.Type),
			ExpressionHelper.GetPropertyName<IParameterViewModel, bool>(x => x.IsExpression)
		};
		private void OnCellValueChanging(object sender, CellValueChangedEventArgs e) {
			// Matching is by exact field name, and any other column is left to the grid's normal
			// commit.
			if(UpdatableFieldNames.Any(x => x == e.Column.FieldName))
				AssociatedObject.CommitEditing();
		}
	}
}
