/*
 * View-model state for a wait form: a caption, a description and a cancel command fixed at
 * creation.
 */
using System.Windows.Input;
using DevExpress.DataAccess.Native.Data;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Garsator.DataAccess.WaitForm {
	[POCOViewModel]
	public class WaitFormState {
		readonly ICommand cancelCommand;
		/// <summary>
		/// The protected constructor means instances come from here, where ViewModelSource builds a
		/// proxy whose virtual properties raise change notifications.
		/// </summary>
		public static WaitFormState Create(ICommand cancelCommand) {
			return ViewModelSource.Create(() => new WaitFormState(cancelCommand));
		}
		protected WaitFormState(ICommand cancelCommand) {
			this.cancelCommand = cancelCommand;
		}
		public virtual string Caption { get; set; }
		public virtual string Description { get; set; }
		public ICommand CancelCommand { get { return cancelCommand; } }
	}
}
