/*
 * Wraps an Action as a WPF ICommand that can run whenever an action is set; CanExecuteChanged
 * never fires, so bound controls never re-query CanExecute.
 */
using System;

namespace DevExpress.Garsator.Spreadsheet {
	public class FormulaBarCommand : System.Windows.Input.ICommand {
		public FormulaBarCommand(System.Action predicate) {
			Predicate = predicate;
		}
		public System.Action Predicate { get; protected set; }
		public bool CanExecute(object parameter) {
			return Predicate != null;
		}
		public event EventHandler CanExecuteChanged {
			add { } remove { }
		}
		public void Execute(object parameter) {
			Predicate.DynamicInvoke();
		}
	}
}
