/*
 * View model for the wizard step that picks an Entity Framework connection string by name or opts
 * to create a new one. SetConnections stores the names, and the change hook on
 * AvailableConnections then selects the first one. SetSelectedConnection can override that pick
 * afterwards. Changes to the selection or to the new-connection flag raise Changed.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.Mvvm.Native;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard.Views;

	[POCOViewModel]
	public class ChooseEFConnectionStringPage : WizardPageBase, IChooseEFConnectionStringPageView {
		public event EventHandler Changed;
		public override string Description {
			get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ChooseEFConnectionStringPageDescription); }
		}
		public virtual IEnumerable<string> AvailableConnections { get; set; }

		/// <summary>
		/// Runs when AvailableConnections changes, by the POCO view model naming convention. It
		/// selects the first name, or null for an empty list, so a new list replaces any earlier
		/// selection.
		/// </summary>
		protected void OnAvailableConnectionsChanged() {
			SelectedConnection = AvailableConnections.FirstOrDefault();
		}

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual string SelectedConnection { get; set; }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual bool ShouldCreateNewConnection { get; set; }

		protected void RaiseChanged() {
			Changed.Do(x => x.Invoke(this, EventArgs.Empty));
		}

		string IChooseEFConnectionStringPageView.ExistingConnectionName { get { return SelectedConnection; } }
		/// <summary>
		/// No setup is needed here; the page is ready once its connections are set.
		/// </summary>
		void IChooseEFConnectionStringPageView.Initialize() { }
		void IChooseEFConnectionStringPageView.SetConnections(IEnumerable<string> connectionNames) {
			AvailableConnections = connectionNames;
		}
		void IChooseEFConnectionStringPageView.SetSelectedConnection(string connectionName) {
			SelectedConnection = connectionName;
		}
	}
}
