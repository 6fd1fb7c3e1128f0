/*
 * View model for the wizard page that lists assemblies for object binding and can narrow the list
 * to highlighted ones. The presenter passes data in through SetData; SelectedItem changes fire
 * Changed, and toggling ShowOnlyHighlighted refreshes the computed AvailableItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	[POCOViewModel]
	public class ChooseObjectAssemblyPage : WizardPageBase, IChooseObjectAssemblyPageView {
		ReadOnlyCollection<AssemblyViewInfo> allItems, highlightedItems;
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseObjectAssemblyPageDescription); } }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual AssemblyViewInfo SelectedItem { get; set; }
		public IEnumerable<AssemblyViewInfo> AvailableItems {
			// Null until SetData has run.
			get { return ShowOnlyHighlighted ? highlightedItems : allItems; }
		}
		public virtual bool ShowOnlyHighlighted { get; set; }
		public bool CanShowOnlyHighlighted { get; set; }

		protected void OnShowOnlyHighlightedChanged() {
			RaisePropertyChanged(() => AvailableItems);
		}
		protected void RaiseChanged() {
			Changed.Do(x => x(this, EventArgs.Empty));
		}

		bool IChooseObjectAssemblyPageView.ShowAll { get { return !ShowOnlyHighlighted; } }
		void IChooseObjectAssemblyPageView.Initialize() { }
		void IChooseObjectAssemblyPageView.SetData(IEnumerable<AssemblyViewInfo> items, bool showAll) {
			allItems = items.ToList().AsReadOnly();
			highlightedItems = allItems.Where(x => x.Highlighted).ToList().AsReadOnly();
			// The filter is offered only when it would change the list: 5 items with 2 highlighted
			// allow it, while 0 or all 5 highlighted do not.
			CanShowOnlyHighlighted = highlightedItems.Any() && highlightedItems.Count != allItems.Count;
			// The presenter's showAll wins; the filter starts on only when it is allowed and
			// showAll is false.
			ShowOnlyHighlighted = CanShowOnlyHighlighted && !showAll;
			RaisePropertyChanged(() => AvailableItems);
			RaiseChanged();
		}
	}	
}
