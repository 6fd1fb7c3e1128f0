/*
 * Provides a ribbon gallery of chart layouts whose EditValue is set to the ChartLayoutModifier of
 * the clicked gallery item. Static constructors register the item → link → link-control factory
 * chain, so the bar system builds the matching visuals. EditValue binds two-way by default, and
 * each change raises EditValueChanged. ChartLayoutGalleryItemInfo is the data context of each
 * gallery item and supplies the modifier, a numbered hint and an image.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet.Native;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Commands.Internal;
using DevExpress.XtraSpreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartLayoutGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem {
		static ChartLayoutGalleryBarItem() {
			// This runs once before the type is first used, so BarItemLinkCreator creates a
			// ChartLayoutGalleryBarItemLink for this item.
			BarItemLinkCreator.Default.RegisterObject(typeof(ChartLayoutGalleryBarItem), typeof(ChartLayoutGalleryBarItemLink), x => new ChartLayoutGalleryBarItemLink());
		}
		/// <summary>
		/// The metadata journals the value and binds it two-way by default. The coerce callback
		/// returns the value unchanged, and the change callback forwards to OnEditValueChanged.
		/// </summary>
		public static readonly DependencyProperty EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), typeof(ChartLayoutGalleryBarItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((ChartLayoutGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue), (d, e) => e, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
		/// <summary>
		/// This is the backing delegate for the explicit event accessors below.
		/// </summary>
		EditValueChangedEventHandler onEditValueChanged;
		[TypeConverter(typeof(ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if (onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		/// <summary>
		/// The callback runs only when the property system sees a new value, so clicking the same
		/// layout twice raises the event once.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
		}
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			// The click handler moves from the old gallery to the new one, so only the current
			// gallery drives EditValue.
			InitializeGallery(oldValue, Gallery);
		}
		void InitializeGallery(Gallery oldValue, Gallery newValue) {
			if (oldValue != null)
				oldValue.ItemClick -= OnGalleryItemClick;
			if (newValue != null) {
				newValue.ItemClick += OnGalleryItemClick;
			}
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			// Items whose DataContext is not a ChartLayoutGalleryItemInfo are ignored.
			var itemInfo = e.Item.DataContext as ChartLayoutGalleryItemInfo;
			if (itemInfo != null)
				EditValue = itemInfo.Modifier;
		}
	}
	public class ChartLayoutGalleryBarItemLink : RibbonGalleryBarItemLink {
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline"), SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ChartLayoutGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(ChartLayoutGalleryBarItemLink), typeof(ChartLayoutGalleryBarItemLinkControl), x => new ChartLayoutGalleryBarItemLinkControl());
		}
	}
	public class ChartLayoutGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public ChartLayoutGalleryBarItemLinkControl() {
			// Setting DefaultStyleKey makes theme styles resolve against this type instead of the
			// base link control.
			DefaultStyleKey = typeof(ChartLayoutGalleryBarItemLinkControl);
		}
	}
	public class ChartLayoutGalleryItemInfo {
		ChartLayoutModifier modifier;
		string hint;
		ImageSource image;
		public ChartLayoutGalleryItemInfo(ChartLayoutModifier modifier, int index, ImageSource image) {
			this.modifier = modifier;
			// The hint is the localized chart-layout caption followed by the index; for example,
			// index 3 gives the caption, a space, then "3".
			this.hint = String.Format("{0} {1}", XtraSpreadsheetLocalizer.GetString(DevExpress.XtraSpreadsheet.Localization.XtraSpreadsheetStringId.CmdChartLayout), index);
			this.image = image;
		}
		public ChartLayoutModifier Modifier { get { return modifier; } }
		public string Hint { get { return hint; } }
		public ImageSource Image { get { return image; } }
	}
}
