/*
 * View model for the wizard page where the user picks a constructor of the bound type, with the
 * same highlighted-only filter as the other object pages. Initialize copies the presenter's list,
 * decides whether the filter is offered and fires Changed; changing Result also fires Changed.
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
	public class ChooseObjectConstructorPage : WizardPageBase, IChooseObjectConstructorPageView {
		ReadOnlyCollection<ConstructorViewInfo> allItems, highlightedItems;
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseObjectConstructorPageDescription); } }
		
		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual ConstructorViewInfo Result { get; set; }
		public IEnumerable<ConstructorViewInfo> AvailableItems {
			get { return ShowOnlyHighlighted ? highlightedItems : allItems; }
		}
		public virtual bool ShowOnlyHighlighted { get; set; }
		public bool CanShowOnlyHighlighted { get; set; }

		/// <summary>
		/// AvailableItems is computed, so its change must be raised by hand when the filter flips.
		/// </summary>
		protected void OnShowOnlyHighlightedChanged() {
			RaisePropertyChanged(() => AvailableItems);
		}
		protected void RaiseChanged() {
			Changed.Do(x => x(this, EventArgs.Empty));
		}

		bool IChooseObjectConstructorPageView.ShowAll { get { return !ShowOnlyHighlighted; } }
		void IChooseObjectConstructorPageView.Initialize(IEnumerable<ConstructorViewInfo> items, bool showAll) {
			allItems = items.ToList().AsReadOnly();
			highlightedItems = allItems.Where(x => x.Highlighted).ToList().AsReadOnly();
			// With 3 constructors of which 1 is highlighted the filter is offered; with none or
			// all highlighted it is not.
			CanShowOnlyHighlighted = highlightedItems.Any() && highlightedItems.Count != allItems.Count;
			ShowOnlyHighlighted = CanShowOnlyHighlighted && !showAll;
			RaisePropertyChanged(() => AvailableItems);
			RaiseChanged();
		}
	}
}
