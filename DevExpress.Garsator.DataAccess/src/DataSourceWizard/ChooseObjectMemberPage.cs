/*
 * View model for the wizard page that picks a member of the bound object, or the entire object
 * when the type is not static. Initialize fills the lists and sets whether whole-object binding is
 * allowed; OnResultChanged then keeps BindToEntireObject and the highlight filter in step with the
 * chosen member, and both Result and BindToEntireObject fire Changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	[POCOViewModel]
	public class ChooseObjectMemberPage : WizardPageBase, IChooseObjectMemberPageView {
		ReadOnlyCollection<ObjectMember> allItems, highlightedItems;
		ObjectMember result;
		public event EventHandler Changed;

		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizardChooseObjectMemberPageDescription); } }

		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual ObjectMember Result { 
			// While BindToEntireObject is true the stored member is hidden and null is reported.
			get { return BindToEntireObject ? null : result;  }
			set {
				if(result == value)
					return;
				result = value;
			}
		}
		public IEnumerable<ObjectMember> AvailableItems {
			get { return ShowOnlyHighlighted ? highlightedItems : allItems; }
		}
		public virtual bool ShowOnlyHighlighted { get; set; }
		public bool CanShowOnlyHighlighted { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "RaiseChanged")]
		public virtual bool BindToEntireObject { get; set; }
		public virtual bool CanBindToEntireObject { get; protected set; }

		protected void OnShowOnlyHighlightedChanged() {
			RaisePropertyChanged(() => AvailableItems);
		}
		protected void OnResultChanged() {
			// Result is read through its getter, so while BindToEntireObject is already true it
			// reads null and the flag stays set if allowed.
			BindToEntireObject = CanBindToEntireObject && Result == null;
			// A highlighted member switches the list to highlighted items; a plain member or null
			// switches to the full list.
			ShowOnlyHighlighted = Result.Return(x => x.Highlighted, () => false);
		}
		protected void RaiseChanged() {
			Changed.Do(x => x(this, EventArgs.Empty));
		}

		bool IChooseObjectMemberPageView.ShowAll { get { return !ShowOnlyHighlighted; } }
		void IChooseObjectMemberPageView.Initialize(IEnumerable<ObjectMember> items, bool staticType, bool showAll) {
			// Whole-object binding is allowed only when staticType is false.
			CanBindToEntireObject = !staticType;
			allItems = items.ToList().AsReadOnly();
			highlightedItems = allItems.Where(x => x.Highlighted).ToList().AsReadOnly();
			CanShowOnlyHighlighted = highlightedItems.Any() && highlightedItems.Count != allItems.Count;
			ShowOnlyHighlighted = CanShowOnlyHighlighted && !showAll;
			RaisePropertyChanged(() => AvailableItems);
			RaiseChanged();
		}
	}
}
