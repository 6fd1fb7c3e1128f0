/*
 * A grid behaviour that runs column-specific validation rules when a cell is edited. Attaching
 * subscribes to the Validate event of each current column. Each validation checks the new value
 * against the other items in the grid's ItemsSource. Rules are matched to the edited column by
 * ColumnName, and a failure marks the cell as a critical error. The two concrete rules reject a
 * name that another parameter already uses, one of them only within the same query.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ValidationRulesCollection : List<GridControlValidationRule>{}
	public class GridControlValidationRulesBehavior : Behavior<GridControl> {
		public static readonly System.Windows.DependencyProperty ValidationRulesProperty;
		static GridControlValidationRulesBehavior() {
			DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<GridControlValidationRulesBehavior>.New()
			.Register(d => d.ValidationRules, out ValidationRulesProperty, (ValidationRulesCollection)null);
		}
		public ValidationRulesCollection ValidationRules { get { return (ValidationRulesCollection)GetValue(ValidationRulesProperty); } set { SetValue(ValidationRulesProperty, value); } }
		protected override void OnAttached() {
			base.OnAttached();
			// Only columns present at attach time get the handler; columns added later are not
			// validated.
			foreach (GridColumn column in AssociatedObject.Columns) {
				column.Validate += OnValidate;
			}
		}
		void OnValidate(object sender, GridCellValidationEventArgs e) {
			// ValidationRules must be set; an edited column with no matching rule always passes.
			List<GridControlValidationRule> rules = ValidationRules.Where(a => a.ColumnName == e.Column.FieldName).ToList();
			bool allRulesPassed = true;
			// The edited row is excluded so a value is not compared with itself; ItemsSource must
			// not be null.
			IEnumerable<object> allItems = (e.Column.View.DataControl.ItemsSource as System.Collections.IEnumerable).Cast<object>().Except(e.Row.Yield());
			// The loop stops at the first failing rule.
			for (int i = 0; i < rules.Count && allRulesPassed; i++) {
				allRulesPassed &= rules[i].IsValid(e, allItems);
			}
			if(!allRulesPassed) {
				e.IsValid = false;
				e.ErrorType = XtraEditors.DXErrorProvider.ErrorType.Critical;
				// An error message set earlier is kept; otherwise a default such as Column Name
				// not valid is used.
				e.ErrorContent = e.ErrorContent != null ? e.ErrorContent : "Column " + e.Column.FieldName + " not valid";
			}
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			foreach (GridColumn column in AssociatedObject.Columns) {
				column.Validate -= OnValidate;
			}
		}
	}
	public abstract class GridControlValidationRule {
		public abstract bool IsValid(GridCellValidationEventArgs args, System.Collections.IEnumerable items);
		public string ColumnName { get; set; }
	}
	public class QueryParameterNameValidationRule : GridControlValidationRule {
		public override bool IsValid(GridCellValidationEventArgs args, System.Collections.IEnumerable items) {
			// foreach casts each item, so every item must be a QueryParameterViewModel.
			foreach(DataSourceWizard.QueryParameterViewModel record in items) {
				// Example: an item named p1 in query Q1 makes p1 invalid for a row in Q1, but p1
				// stays valid for a row in Q2.
				if(record.Name == (string)args.Value && record.QueryName == (args.Row as DataSourceWizard.QueryParameterViewModel).QueryName) return false;
			}
			return true;
		}
	}
	public class ParameterNameValidationRule : GridControlValidationRule {
		public override bool IsValid(GridCellValidationEventArgs args, System.Collections.IEnumerable items) {
			foreach(DataSourceWizard.ParameterViewModel record in items) {
				// Names are compared with string equality, so p1 and P1 count as different names.
				if(record.Name == (string)args.Value) return false;
			}
			return true;
		}
	}
}
