/*
 * Backs the wizard step where the user either picks a saved connection by name or asks to create a
 * new one. The wizard drives it through the view interface: SetConnections fills the list,
 * SetSelectedConnection preselects a name, and ExistingConnectionName reads the choice back.
 * Changing the selection or the new-connection flag raises Changed.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System;
	using System.Collections.Generic;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.Mvvm.Native;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard;
	using DevExpress.DataAccess.Wizard.Views;

	[POCOViewModel]
	public class ChooseConnectionPage : WizardPageBase, IChooseConnectionPageView {
		readonly SqlWizardOptions options;

		public event EventHandler Changed;

		public override string Description {
			get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ChooseConnectionPageDescription); }
		}
		public bool AllowCreateNewConnection {
			// True unless the options given to the constructor include the DisableNewConnection
			// flag.
			get { return !options.HasFlag(SqlWizardOptions.DisableNewConnection); }
		}
		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual bool ShouldCreateNewConnection { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual string SelectedConnection { get; set; }
		public IEnumerable<string> AvailableConnections { get; protected set; }

		public ChooseConnectionPage(SqlWizardOptions options) {
			this.options = options;
		}

		protected void RaiseChanged() {
			// Changed is null when nobody has subscribed, and Do makes the call only on a non-null
			// handler.
			Changed.Do(x => x.Invoke(this, EventArgs.Empty));
		}

		string IChooseConnectionPageView.ExistingConnectionName { get { return SelectedConnection; } }
		void IChooseConnectionPageView.SetConnections(IEnumerable<string> connectionNames) {
			// Replacing the list leaves SelectedConnection as it was, so the wizard sets the
			// selection separately.
			AvailableConnections = connectionNames;
		}
		void IChooseConnectionPageView.SetSelectedConnection(string connectionName) {
			SelectedConnection = connectionName;
		}
	}
}
