/*
 * Holds one pending call to an action with its argument and runs it once when DoIfPostponed is
 * called.
 */
using System;

namespace DevExpress.Garsator.Dialogs.Native.Helpers {
	public class DialogPostponedAction<T> {
		readonly Action<T> action;
		T parameter;
		bool postponed;
		public DialogPostponedAction(Action<T> action) {
			this.action = action;
			postponed = false;
		}
		/// <summary>
		/// Calling this again before DoIfPostponed replaces the stored argument, so only the last
		/// one is used.
		/// </summary>
		public void Postpone(T parameter) {
			postponed = true;
			this.parameter = parameter;
		}
		public void DoIfPostponed() {
			if(postponed) {
				// The flag is cleared before the action runs, so a nested DoIfPostponed call from
				// inside the action does nothing unless Postpone is called again.
				postponed = false;
				action(parameter);
				// Drops the reference to the argument after the run.
				parameter = default(T);
			}
		}
	}
}
