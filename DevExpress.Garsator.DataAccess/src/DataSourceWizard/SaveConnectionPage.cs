/*
 * Holds the user's choices for saving a connection: its name, whether to store the connection
 * string, and whether to include credentials. The wizard sets what is allowed through the two view
 * interface methods.
 */
using System.Windows;
using System.ComponentModel;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.DataAccess.Wizard.Views;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.Mvvm.DataAnnotations;
	[POCOViewModel()]
	public class SaveConnectionPage : WizardPageBase, DevExpress.DataAccess.Wizard.Views.ISaveConnectionPageView {
		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.QueryBuilderDescription_SaveConnection); } }
		public virtual string ConnectionName { get; set; }
		public virtual bool ShouldSaveConnectionString { get; set; }
		public virtual bool ShouldSaveCredentials { get; set; }
		public virtual bool CanSaveConnectionString { get; protected set; }
		public virtual bool CanSaveCredentials { get; protected set; }
		void ISaveConnectionPageView.SetCanSaveToStorage(bool value) {
			// Allowing storage also pre-ticks saving the string; disallowing it clears the choice
			// and disables it.
			ShouldSaveConnectionString = value;
			CanSaveConnectionString = value;
		}
		void ISaveConnectionPageView.SetConnectionUsesServerAuth(bool value) {
			// Only the availability changes here; a previous ShouldSaveCredentials value is left
			// as it was.
			CanSaveCredentials = value;
		}
	}
}
