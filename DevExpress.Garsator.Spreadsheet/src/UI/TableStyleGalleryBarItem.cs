/*
 * A ribbon gallery bar item that exposes the selected table style name as a two-way bindable
 * EditValue. Clicking a gallery item whose caption is a TableStyleGalleryItemInfo sets EditValue
 * to that item's style name. Any EditValue change raises EditValueChanged and then, on a later
 * dispatcher pass, checks the matching item in both the inline and drop-down galleries and
 * unchecks the rest. The static constructors chain registrations, so the item creates a
 * TableStyleGalleryBarItemLink, which in turn creates a TableStyleGalleryBarItemLinkControl.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Ribbon;
using DevExpress.XtraSpreadsheet.UI;
using System.ComponentModel;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class TableStyleGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem {
		public static readonly DependencyProperty EditValueProperty;
		EditValueChangedEventHandler onEditValueChanged;
		static TableStyleGalleryBarItem() {
			BarItemLinkCreator.Default.RegisterObject(typeof(TableStyleGalleryBarItem), typeof(TableStyleGalleryBarItemLink), (x) => new TableStyleGalleryBarItemLink());
			Type ownerType = typeof(TableStyleGalleryBarItem);
			// Binds two-way by default and updates the source on every change; the coerce callback
			// returns the value unchanged.
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType,
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
					(d, e) => ((TableStyleGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue),
					(d, e) => e, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
		}
		[TypeConverter(typeof(ObjectConverter))]
		public object EditValue {
			get { return (object)GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public event EditValueChangedEventHandler EditValueChanged { add { onEditValueChanged += value; } remove { onEditValueChanged -= value; } }
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if (onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		/// <summary>
		/// Subscribers are notified before the check marks are updated, and the marks are updated
		/// asynchronously.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
			CheckItems(newValue);
		}
		void CheckItems(object newValue) {
			// Queued at Render priority instead of run inline. The lambda uses the captured
			// newValue, not the EditValue current when it executes.
			Dispatcher.BeginInvoke(new Action(() => {
				string styleName = newValue as string;
				// Null or non-string values leave every check mark as it was.
				if (styleName != null) {
					CheckItem(Gallery, styleName);
					CheckItem(DropDownGallery, styleName);
				}
			}), DispatcherPriority.Render);
			
		}
		void CheckItem(Gallery gallery, string styleName) {
			if (gallery == null)
				return;
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					TableStyleGalleryItemInfo info = item.Caption as TableStyleGalleryItemInfo;
					// Every item whose style name matches is checked and all others are cleared,
					// so a name that is not in the gallery clears all marks.
					if (info != null && info.StyleName == styleName)
						item.IsChecked = true;
					else
						item.IsChecked = false;
				}
			}
		}
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			InitializeGallery(oldValue, Gallery);
		}
		protected override void OnDropDownGalleryChanged(Gallery oldValue) {
			base.OnDropDownGalleryChanged(oldValue);
			InitializeGallery(oldValue, DropDownGallery);
		}
		/// <summary>
		/// Moves the click handler from the replaced gallery to the new one, so a swap leaves no
		/// stale or duplicate subscription.
		/// </summary>
		void InitializeGallery(Gallery oldValue, Gallery newValue) {
			if (oldValue != null) 
				oldValue.ItemClick -= OnGalleryItemClick;
			if (newValue != null)
				newValue.ItemClick += OnGalleryItemClick;
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			TableStyleGalleryItemInfo info = e.Item.Caption as TableStyleGalleryItemInfo;
			// Setting EditValue goes through OnEditValueChanged, so a click also raises
			// EditValueChanged and refreshes the check marks.
			if(info != null)
				EditValue = info.StyleName;
		}
	}
	public class TableStyleGalleryBarItemLink : RibbonGalleryBarItemLink {
		static TableStyleGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(TableStyleGalleryBarItemLink), typeof(TableStyleGalleryBarItemLinkControl), (x) =>
			 new TableStyleGalleryBarItemLinkControl());
		}
	}
	public class TableStyleGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public TableStyleGalleryBarItemLinkControl() {
			// Lets the theme style keyed to this type apply to the control.
			DefaultStyleKey = typeof(TableStyleGalleryBarItemLinkControl);
		}
	}
}
