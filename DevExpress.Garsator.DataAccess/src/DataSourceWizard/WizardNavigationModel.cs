/*
 * Turns a wizard controller's navigation into WPF commands. The controller subscribes to Cancel,
 * Finish, Next and Previous through IWizardView, enables or disables commands with the Enable
 * methods, and passes each page in through SetPageContent. Each command only raises its event; the
 * controller decides what happens next.
 */
using System;
using System.Windows;
using System.ComponentModel;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.POCO;
	using DevExpress.Mvvm.Native;
	using DevExpress.Mvvm.DataAnnotations;
	[POCOViewModel()]
	public class WizardNavigationModel : ViewModelBase, DevExpress.Data.WizardFramework.IWizardView {
		bool canFinish;
		bool canNext;
		bool canPrevious;
		/// <summary>
		/// FinishCore reads this after the finish handlers have run. Unless it is true by then, the
		/// finish event is reported as cancelled.
		/// </summary>
		internal bool CanComplete;
		event EventHandler cancel;
		event EventHandler finish;
		event EventHandler next;
		event EventHandler previous;
		event EventHandler DevExpress.Data.WizardFramework.IWizardView.Cancel {
			add { cancel += value; }
			remove { cancel -= value; }
		}
		event EventHandler DevExpress.Data.WizardFramework.IWizardView.Finish {
			add { finish += value; }
			remove { finish -= value; }
		}
		event EventHandler DevExpress.Data.WizardFramework.IWizardView.Next {
			add { next += value; }
			remove { next -= value; }
		}
		event EventHandler DevExpress.Data.WizardFramework.IWizardView.Previous {
			add { previous += value; }
			remove { previous -= value; }
		}
		void DevExpress.Data.WizardFramework.IWizardView.EnableFinish(bool enable) {
			canFinish = enable;
			// Can-execute state lives in plain fields, so each change must be announced for bound
			// buttons to update.
			RaiseCanExecuteChanged(() => Finish());
		}
		void DevExpress.Data.WizardFramework.IWizardView.EnableNext(bool enable) {
			canNext = enable;
			RaiseCanExecuteChanged(() => Next());
		}
		void DevExpress.Data.WizardFramework.IWizardView.EnablePrevious(bool enable) {
			canPrevious = enable;
			RaiseCanExecuteChanged(() => Previous());
		}
		public virtual object CurrentPage { get; protected set; }
		public static WizardNavigationModel Create() {
			return ViewModelSource.Create<WizardNavigationModel>(() => new WizardNavigationModel());
		}
		protected WizardNavigationModel() {
		}
		[Command(UseCommandManager = false)]
		public void Cancel() {
			// Do skips the call when no handler is subscribed.
			cancel.Do(x => x(this, EventArgs.Empty));
		}
		/// <summary>
		/// Exposed as FinishCommand with a CancelEventArgs argument. Example: if CanComplete is
		/// still false after Finish runs, e.Cancel becomes true.
		/// </summary>
		[Command(true, Name = "FinishCommand", UseCommandManager = false)]
		protected void FinishCore(CancelEventArgs e) {
			Finish();
			e.Cancel = !CanComplete;
		}
		protected bool CanFinishCore(CancelEventArgs e) {
			return CanFinish();
		}
		/// <summary>
		/// Command(false) keeps this from becoming a separate command; it is reached through
		/// FinishCommand.
		/// </summary>
		[Command(false)]
		public void Finish() {
			finish.Do(x => x(this, EventArgs.Empty));
		}
		public bool CanFinish() {
			return canFinish;
		}
		[Command(UseCommandManager = false)]
		public void Next() {
			next.Do(x => x(this, EventArgs.Empty));
		}
		public bool CanNext() {
			return canNext;
		}
		[Command(UseCommandManager = false)]
		public void Previous() {
			previous.Do(x => x(this, EventArgs.Empty));
		}
		public bool CanPrevious() {
			return canPrevious;
		}
		void DevExpress.Data.WizardFramework.IWizardView.SetPageContent(object content) {
			// Setting CurrentPage raises change notification through the generated POCO subclass,
			// so the bound view swaps pages.
			CurrentPage = content;
		}
		void DevExpress.Data.WizardFramework.IWizardView.ShowError(string error) {
		}
	}
}
