/*
 * Holds a SpreadsheetControl in a bindable dependency property. When a non-null control is
 * assigned, it asks that control's inner control to raise a UI update. The element itself is
 * collapsed, so it takes no layout space.
 */
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.Garsator.ConditionalFormatting.Dialogs;
using DevExpress.Garsator.ConditionalFormatting.Editors;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Utils.PopupMenuHelpers;
using System.Windows;
using System.Windows.Automation.Peers;
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetControlProvider : FrameworkElement {
		public static readonly DependencyProperty SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl),
			typeof(SpreadsheetControlProvider), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSpreadsheetControlChanged)));
		/// <summary>
		/// Static change callback for the dependency property that forwards old and new values to
		/// the instance method and ignores objects that are not providers.
		/// </summary>
		protected static void OnSpreadsheetControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			SpreadsheetControlProvider provider = d as SpreadsheetControlProvider;
			if(provider != null)
				provider.OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue);
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		/// <summary>
		/// Only the new value is used here. Assigning null does nothing.
		/// </summary>
		protected internal virtual void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			if(newValue != null)
				newValue.InnerControl.RaiseUpdateUI();
		}
		public SpreadsheetControlProvider() {
			this.Visibility = Visibility.Collapsed;
		}
	}
}
