/*
 * View model for the wizard page that asks whether to bind to the data schema only; each change of
 * SchemaOnly fires Changed so the presenter can react.
 */
using System;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	[POCOViewModel]
	public class ChooseObjectBindingModePage : WizardPageBase, IChooseObjectBindingModePageView {
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseObjectBindingModePageDescription); } }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual bool SchemaOnly { get; set; }

		/// <summary>
		/// Changed.Do invokes the handler only when one is attached.
		/// </summary>
		protected void RaiseChanged() {
			Changed.Do(x => x(this, EventArgs.Empty));
		}
	}
}
