/*
 * Builds a ribbon gallery of a spreadsheet's cell styles, grouped by category, and reports the
 * chosen style through EditValue. A CellStyleBarItemProvider is bound to the control's inner
 * control whenever SpreadsheetControl changes or the item loads, and unbound on unload; it fills
 * the item through the ICellStyleBarItemOwner members. AddItem sorts each style into a category
 * group, and EndUpdate sorts every non-empty group, feeds it to the drop-down gallery and copies
 * its items into one combined group for the in-ribbon gallery. ClearItems must run before a
 * refill, or EndUpdate appends the same groups and items again. A click sets EditValue to the
 * model style, which raises EditValueChanged and, after a delay, checks the matching item in both
 * galleries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DevExpress.Office.Internal;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;
using CellStyleBarItemProvider = DevExpress.XtraSpreadsheet.Internal.CellStyleBarItemProvider;
using ICellStyleBarItemOwner = DevExpress.XtraSpreadsheet.Internal.ICellStyleBarItemOwner;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class CellStyleGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem, ICellStyleBarItemOwner {
		public static readonly DependencyProperty SpreadsheetControlProperty;
		public static readonly DependencyProperty EditValueProperty;
		/// <summary>
		/// Only custom styles are capped: AddItem drops custom styles once the custom group holds
		/// 960 items, while built-in categories take every style.
		/// </summary>
		const int MaxCustomStylesCount = 960;
		CellStyleBarItemProvider itemProvider;
		/// <summary>
		/// Single caption-less group holding the items of all non-empty category groups, in
		/// category order; EndUpdate makes it the only entry of commonGroupInfos, which is the
		/// in-ribbon gallery's GroupsSource.
		/// </summary>
		CellStyleGalleryGroupInfo commonInfo;
		ObservableCollection<CellStyleGalleryGroupInfo> commonGroupInfos;
		CellStyleGalleryGroupInfo customInfo;
		CellStyleGalleryGroupInfo goodBadAndNeutralInfo;
		CellStyleGalleryGroupInfo dataAndModelInfo;
		CellStyleGalleryGroupInfo titlesAndHeadingsInfo;
		CellStyleGalleryGroupInfo themedCellStylesInfo;
		CellStyleGalleryGroupInfo numberFormatInfo;
		/// <summary>
		/// One entry per non-empty category, always in the order custom, good/bad/neutral, data and
		/// model, titles and headings, themed, number format; this is the drop-down gallery's
		/// GroupsSource.
		/// </summary>
		ObservableCollection<CellStyleGalleryGroupInfo> dropDownGroupInfos;
		class ItemInfoComparer : IComparer<CellStyleGalleryItemInfo> {
			/// <summary>
			/// Orders by caption text with string.CompareTo, a culture-sensitive comparison.
			/// </summary>
			public virtual int Compare(CellStyleGalleryItemInfo x, CellStyleGalleryItemInfo y) {
				return x.Text.CompareTo(y.Text);
			}
		}
		/// <summary>
		/// Puts the Normal style first and orders the rest by text, so "Neutral", "Bad", "Normal",
		/// "Good" sort as Normal, Bad, Good, Neutral.
		/// </summary>
		class GoodBadNormalItemInfoComparer : ItemInfoComparer {
			int normalStyleIndex;
			internal GoodBadNormalItemInfoComparer(int normalStyleIndex) {
				this.normalStyleIndex = normalStyleIndex;
			}
			public override int Compare(CellStyleGalleryItemInfo x, CellStyleGalleryItemInfo y) {
				// Two Normal items compare equal, so the ordering stays consistent when the sort
				// compares an item with itself.
				if (IsNormalText(x.StyleIndex)) {
					if (IsNormalText(y.StyleIndex))
						return 0;
					return -1;
				}
				if (IsNormalText(y.StyleIndex))
					return 1;
				return base.Compare(x, y);
			}
			bool IsNormalText(int styleIndex) {
				return styleIndex == normalStyleIndex;
			}
		}
		static CellStyleGalleryBarItem() {
			BarItemLinkCreator.Default.RegisterObject(typeof(CellStyleGalleryBarItem), typeof(CellStyleGalleryBarItemLink),
				x => new CellStyleGalleryBarItemLink());
			Type ownerType = typeof(CellStyleGalleryBarItem);
			// Changing SpreadsheetControl rebinds the provider at once, even before the item has
			// loaded.
			SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), ownerType, new FrameworkPropertyMetadata((d, e) => ((CellStyleGalleryBarItem)d).OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue)));
			// EditValue binds two-way by default and pushes each change to its source immediately;
			// the coerce callback returns the value unchanged.
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType,
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
					(d, e) => ((CellStyleGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue), (d, e) => e, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
		}
		/// <summary>
		/// Captions are read from the localizer once, here, and survive every ClearItems because
		/// the group objects are reused.
		/// </summary>
		public CellStyleGalleryBarItem() {
			itemProvider = new CellStyleBarItemProvider(this);
			commonInfo = new CellStyleGalleryGroupInfo();
			commonGroupInfos = new ObservableCollection<CellStyleGalleryGroupInfo>();
			customInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_Custom);
			goodBadAndNeutralInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_GoodBadAndNeutral);
			dataAndModelInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_DataAndModel);
			titlesAndHeadingsInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_TitlesAndHeadings);
			themedCellStylesInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_ThemedCellStyles);
			numberFormatInfo = CreateGroupInfo(XtraSpreadsheetStringId.GalleryCategoryGroup_NumberFormat);
			dropDownGroupInfos = new ObservableCollection<CellStyleGalleryGroupInfo>();
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			UpdateItemProvider(newValue);
		}
		[TypeConverter(typeof(ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		EditValueChangedEventHandler onEditValueChanged;
		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if (onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		void OnEditValueChanged(object oldValue, object newValue) {
			// Listeners are notified first; the check-state update is only queued and runs after
			// they return.
			RaiseEditValueChanged(oldValue, newValue);
			CheckItems(newValue);
		}
		void CheckItems(object newValue) {
			// Queued at Render priority instead of run inline, using the captured newValue rather
			// than EditValue at run time; a value that is not a CellStyleBase, null included,
			// leaves check states untouched.
			Dispatcher.BeginInvoke(new Action(() => {
				CellStyleBase style = newValue as CellStyleBase;
				if (style != null) {
					CheckItem(Gallery, style);
					CheckItem(DropDownGallery, style);
				}
			}), System.Windows.Threading.DispatcherPriority.Render);
		}
		void CheckItem(Gallery gallery, CellStyleBase style) {
			if (gallery == null)
				return;
			// Every item is set: the one whose style index matches is checked, and all others,
			// including items without a CellStyleGalleryItemInfo caption, are unchecked, which
			// clears an earlier check.
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					CellStyleGalleryItemInfo info = item.Caption as CellStyleGalleryItemInfo;
					if (info != null && info.StyleIndex == style.StyleIndex) {
						item.IsChecked = true;
					}
					else {
						item.IsChecked = false;
					}
				}					
			}
		}
		CellStyleGalleryGroupInfo CreateGroupInfo(XtraSpreadsheetStringId stringId) {
			CellStyleGalleryGroupInfo info = new CellStyleGalleryGroupInfo();
			info.Caption = XtraSpreadsheetLocalizer.GetString(stringId);
			return info;
		}
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			InitializeGallery(oldValue, Gallery, commonGroupInfos);
		}
		protected override void OnDropDownGalleryChanged(Gallery oldValue) {
			base.OnDropDownGalleryChanged(oldValue);
			InitializeGallery(oldValue, DropDownGallery, dropDownGroupInfos);
		}
		void InitializeGallery(Gallery oldValue, Gallery newValue, ObservableCollection<CellStyleGalleryGroupInfo> groupSource) {
			// The old gallery is unhooked so that a replaced gallery no longer sets EditValue; its
			// GroupsSource is left as it was.
			if (oldValue != null)
				oldValue.ItemClick -= OnGalleryItemClick;
			if (newValue != null) {
				newValue.GroupsSource = groupSource;
				newValue.ItemClick += OnGalleryItemClick;
			}
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			// The style is looked up by index in the current document's style sheet; clicks made
			// while no control is set are ignored.
			CellStyleGalleryItemInfo info = e.Item.Caption as CellStyleGalleryItemInfo;
			if ((info != null) && (SpreadsheetControl != null))
				EditValue = SpreadsheetControl.DocumentModel.StyleSheet.CellStyles[info.StyleIndex];
		}
		protected override void OnLoaded(object sender, System.Windows.RoutedEventArgs e) {
			base.OnLoaded(sender, e);
			// The provider is bound only while the item is loaded; unloading passes null so the
			// provider lets go of the inner control.
			UpdateItemProvider(SpreadsheetControl);
		}
		protected override void OnUnloaded(object sender, System.Windows.RoutedEventArgs e) {
			base.OnUnloaded(sender, e);
			UpdateItemProvider(null);
		}
		void UpdateItemProvider(SpreadsheetControl spreadsheet) {
			itemProvider.ChangeControl(spreadsheet != null ? spreadsheet.InnerControl : null);
		}
		bool ICellStyleBarItemOwner.IsDesignMode { get { return false; } }
		/// <summary>
		/// Nothing is done here; all grouping, sorting and publishing happens in EndUpdate.
		/// </summary>
		void ICellStyleBarItemOwner.BeginUpdate() {
		}
		void ICellStyleBarItemOwner.EndUpdate() {
			ItemInfoComparer comparer =  new ItemInfoComparer();
			// The order of these calls fixes the order of the drop-down groups and of the items in
			// the combined group.
			this.MergeGroupInfos(customInfo, comparer);
			// The Normal style index comes from the current control; -1 is passed when there is
			// none.
			this.MergeGroupInfos(goodBadAndNeutralInfo, new GoodBadNormalItemInfoComparer(SpreadsheetControl != null ? SpreadsheetControl.DocumentModel.StyleSheet.CellStyles.Normal.StyleIndex : -1));
			this.MergeGroupInfos(dataAndModelInfo, comparer);
			this.MergeGroupInfos(titlesAndHeadingsInfo, comparer);
			this.MergeGroupInfos(themedCellStylesInfo, comparer);
			this.MergeGroupInfos(numberFormatInfo, comparer);
			// commonInfo is added last, after all merges have filled it, then the current
			// EditValue is checked again against the rebuilt items.
			commonGroupInfos.Add(commonInfo);
			CheckItems(EditValue);
		}
		void ICellStyleBarItemOwner.AddItem(CellStyleBase item) {
			// The display data is built before the category is known, so it is also built for
			// custom styles that the cap then drops; a category with no matching case is dropped
			// as well.
			CellStyleGalleryItemInfo itemInfo = new CellStyleGalleryItemInfo(item);
			StyleCategory styleType = BuiltInCellStyleCalculator.GetStyleCategory(item);
			switch (styleType) {
				case StyleCategory.Custom: {
						if (customInfo.Items.Count < MaxCustomStylesCount)
							customInfo.AddItem(itemInfo);
						break;
					}
				case StyleCategory.GoodBadAndNeutral:
					goodBadAndNeutralInfo.AddItem(itemInfo);
					break;
				case StyleCategory.DataAndModel:
					dataAndModelInfo.AddItem(itemInfo);
					break;
				case StyleCategory.TitlesAndHeadings:
					titlesAndHeadingsInfo.AddItem(itemInfo);
					break;
				case StyleCategory.ThemedCellStyles:
					themedCellStylesInfo.AddItem(itemInfo);
					break;
				case StyleCategory.NumberFormat:
					numberFormatInfo.AddItem(itemInfo);
					break;
			}
		}
		void ICellStyleBarItemOwner.ClearItems() {
			// Both gallery sources and every group are emptied, but the group objects and their
			// captions are kept for the next fill.
			commonGroupInfos.Clear();
			commonInfo.ClearItems();
			dropDownGroupInfos.Clear();
			customInfo.ClearItems();
			goodBadAndNeutralInfo.ClearItems();
			dataAndModelInfo.ClearItems();
			titlesAndHeadingsInfo.ClearItems();
			themedCellStylesInfo.ClearItems();
			numberFormatInfo.ClearItems();
		}
		void MergeGroupInfos(CellStyleGalleryGroupInfo groupInfo, IComparer<CellStyleGalleryItemInfo> comparer) {
			// An empty category is skipped completely, so it gets no drop-down header and adds
			// nothing to commonInfo.
			if (groupInfo.Items.Count == 0)
				return;
			// The group is sorted in place before its items are copied, so the combined group
			// keeps the same order; custom items "Zeta", "Alpha" become Alpha, Zeta in both
			// galleries.
			groupInfo.SortItems(comparer);
			dropDownGroupInfos.Add(groupInfo);
			commonInfo.AddRange(groupInfo.Items);
		}
	}
}
