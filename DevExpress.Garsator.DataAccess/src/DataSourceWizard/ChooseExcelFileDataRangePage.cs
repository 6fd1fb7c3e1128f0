/*
 * Lets the user pick one data range of an Excel file from a list of items. Initialize supplies the
 * items and preselects the first one, and each change of SelectedItem raises Changed.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.Mvvm.Native;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard.Presenters;
	using DevExpress.DataAccess.Wizard.Views;
	using ListBoxItem = DevExpress.DataAccess.Wizard.Presenters.ListBoxItem;

	[POCOViewModel]
	public class ChooseExcelFileDataRangePage : WizardPageBase, IChooseExcelFileDataRangePageView {
		public event EventHandler Changed;
		public override string Description {
			get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.SelectDataRangePageDescription); }
		}
		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual ListBoxItem SelectedItem { get; set; }
		public virtual IEnumerable<ListBoxItem> AvailableItems { get; protected set; }

		protected void RaiseChanged() {
			Changed.Do(x => x.Invoke(this, EventArgs.Empty));
		}

		void IChooseExcelFileDataRangePageView.Initialize(ListBoxItem[] items) {
			AvailableItems = items;
			// With null items the list is set to null and the previous SelectedItem stays. With an
			// empty array the selection becomes null.
			if(items != null)
				SelectedItem = AvailableItems.FirstOrDefault();
		}
	}
}
