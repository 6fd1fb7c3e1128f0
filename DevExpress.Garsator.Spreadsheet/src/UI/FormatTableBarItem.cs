/*
 * Provides a Format as Table split button whose drop-down gallery lists table or pivot table
 * styles. When the popup opens, the Opening handler chooses the pivot or regular style groups of
 * the SpreadsheetControl from the active table, hooks item clicks and checks the item named by a
 * string EditValue; Closed unhooks the click handler. A click either stores the style name, when
 * EditValue already holds a string, or builds a FormatAsTableViewModel for the selected range and
 * stores that. Either way the change raises EditValueChanged. The link overrides OnClick with an
 * empty body.
 */
using System;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Ribbon;
using System.Windows;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Forms.Implementation;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Internal;
using System.ComponentModel;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.XtraSpreadsheet.History;
using DevExpress.Garsator.Spreadsheet;

namespace DevExpress.Garsator.Spreadsheet.UI {
	[DXToolboxBrowsable(false)]
	public class FormatAsTableItemLink : BarSplitButtonItemLink {
		public FormatAsTableItemLink() { }
		static FormatAsTableItemLink() {
			// The creator receives the link and passes it to the control's constructor.
			BarItemLinkControlCreator.Default.RegisterObject(typeof(FormatAsTableItemLink), typeof(FormatAsTableItemLinkControl),
				arg => new FormatAsTableItemLinkControl((FormatAsTableItemLink)arg));
		}
		protected override void OnClick(IBarItemLinkControl linkControl) {
		}
	}
	[DXToolboxBrowsable(false)]
	public class FormatAsTableItemLinkControl : BarSplitButtonItemLinkControl {
		public FormatAsTableItemLinkControl(FormatAsTableItemLink link)
			: base(link) {
		}
	}
	public class FormatAsTableBarItem : BarSplitButtonItem, IEditValueBarItem {		
		public static readonly DependencyProperty SpreadsheetControlProperty;
		public static readonly DependencyProperty EditValueProperty;
		static FormatAsTableBarItem() {
			BarItemLinkCreator.Default.RegisterObject(typeof(FormatAsTableBarItem), typeof(FormatAsTableItemLink),
				arg => new FormatAsTableItemLink());
			Type ownerType = typeof(FormatAsTableBarItem);
			// No change callback is registered; the control is read only when the popup opens or
			// an item is clicked.
			SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), ownerType);
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType,
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
					(d, e) => ((FormatAsTableBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue), (d, e) => e, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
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
		/// <summary>
		/// Only raises the event; check states are refreshed the next time the popup opens.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		protected override void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
			// Handlers move from the old popup to the new one; a popup that is not a
			// GalleryDropDownPopupMenu gets no handlers, and no styles are loaded into it.
			GalleryDropDownPopupMenu oldPopup = oldValue as GalleryDropDownPopupMenu;
			if (oldPopup != null) {
				oldPopup.Opening -= OnMenuOpening;
				oldPopup.Closed -= OnMenuClosed;
			}
			base.OnPopupControlChanged(oldValue, newValue);
			GalleryDropDownPopupMenu popup = newValue as GalleryDropDownPopupMenu;
			if (popup == null)
				return;
			popup.Opening += OnMenuOpening;
			popup.Closed += OnMenuClosed;
		}
		void OnMenuOpening(object sender, CancelEventArgs e) {
			// With no control or gallery, the groups and handlers stay as they were.
			if (this.SpreadsheetControl == null)
				return;
			Gallery gallery = ((GalleryDropDownPopupMenu)sender).Gallery;
			if (gallery == null)
				return;
			// GroupsSource is reassigned on every opening, so the styles shown follow whether the
			// active table is a pivot table at that moment.
			ITableBase activeTable = this.SpreadsheetControl.DocumentModel.ActiveSheet.TryGetActiveTableBase();
			if (activeTable is PivotTable)
				gallery.GroupsSource = SpreadsheetControl.PivotTableStylePopupGalleryGroups;
			else
				gallery.GroupsSource = SpreadsheetControl.TableStylePopupGalleryGroups;
			// Subscribed on each opening and removed in OnMenuClosed; the two must stay paired, or
			// one click would be handled more than once.
			gallery.ItemClick += OnGalleryItemClick;
			// Only a string EditValue is treated as a style name to check; null or a view model
			// leaves check states as they are.
			string editValue = EditValue as string;
			if (editValue != null)
				CheckItem(gallery, editValue);
		}
		void OnMenuClosed(object sender, EventArgs e) {
			Gallery gallery = ((GalleryDropDownPopupMenu)sender).Gallery;
			if (gallery == null)
				return;
			gallery.ItemClick -= OnGalleryItemClick;
		}
		void CheckItem(Gallery gallery, string styleName) {
			// The item whose StyleName equals the name is checked and every other item is
			// unchecked.
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					TableStyleGalleryItemInfo info = item.Caption as TableStyleGalleryItemInfo;
					if (info != null && info.StyleName == styleName) {
						item.IsChecked = true;
					}
					else {
						item.IsChecked = false;
					}
				}
			}
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			TableStyleGalleryItemInfo info = e.Item.Caption as TableStyleGalleryItemInfo;
			if (info == null)
				return;
			// Once EditValue holds a string, a click only swaps in the new style name and applies
			// nothing directly.
			if (EditValue is string)
				EditValue = info.StyleName;
			else {
				// Otherwise a new view model is built for the active range of the active sheet,
				// with the clicked style and headers turned off, and handed out through EditValue.
				FormatAsTableViewModel viewModel = new FormatAsTableViewModel(this.SpreadsheetControl);
				viewModel.Reference = InsertTableUICommand.GetReferenceCommon(this.SpreadsheetControl.DocumentModel.ActiveSheet.Selection.ActiveRange, this.SpreadsheetControl.DocumentModel.DataContext);
				viewModel.Style = info.StyleName;
				viewModel.HasHeaders = false;
				EditValue = viewModel;
			}
		}
	}
}
