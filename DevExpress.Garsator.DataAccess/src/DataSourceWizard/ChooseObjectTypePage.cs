/*
 * View model for the wizard page where the user picks the type to bind to. Initialize takes the
 * presenter's types, offers the highlighted-only filter only when some but not all are
 * highlighted, applies the presenter's showAll choice and fires Changed; SelectedItem changes also
 * fire Changed.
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
	public class ChooseObjectTypePage : WizardPageBase, IChooseObjectTypePageView {
		ReadOnlyCollection<TypeViewInfo> allItems, highlightedItems;
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseObjectTypePageDescription); } }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual TypeViewInfo SelectedItem { get; set; }
		public IEnumerable<TypeViewInfo> AvailableItems {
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
		
		/// <summary>
		/// Tells the presenter whether the full list is shown, the inverse of the filter flag.
		/// </summary>
		bool IChooseObjectTypePageView.ShowAll { get { return !ShowOnlyHighlighted; } }
		void IChooseObjectTypePageView.Initialize(IEnumerable<TypeViewInfo> items, bool showAll) {
			allItems = items.ToList().AsReadOnly();
			// highlightedItems is filtered from the input sequence itself, so items is enumerated
			// twice here.
			highlightedItems = items.Where(x => x.Highlighted).ToList().AsReadOnly();
			CanShowOnlyHighlighted = highlightedItems.Any() && highlightedItems.Count != allItems.Count;
			ShowOnlyHighlighted = CanShowOnlyHighlighted && !showAll;
			RaisePropertyChanged(() => AvailableItems);
			RaiseChanged();
		}
	}	
}
