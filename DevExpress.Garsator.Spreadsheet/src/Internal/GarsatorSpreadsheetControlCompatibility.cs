/*
 * Subclasses three editor controls so that each creates its own automation peer for UI Automation
 * clients. The spin and combo editors also add a bool dependency property,
 * UseDisplayValueForAutomation, which defaults to false and is only stored here. Once loaded, the
 * spin editor finds its right-hand button panel by template part name and gives its up and down
 * buttons automation captions.
 */
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Automation;
using System.Windows.Automation.Peers;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class SpreadsheetSpinEdit : SpinEdit {
		public static readonly DependencyProperty UseDisplayValueForAutomationProperty;
		static SpreadsheetSpinEdit() {
			// Each class registers the property for its own owner type. WPF refuses a second
			// registration of one name for the same owner, so this is done once, in the static
			// constructor.
			UseDisplayValueForAutomationProperty = DependencyProperty.Register("UseDisplayValueForAutomation", typeof(bool), typeof(SpreadsheetSpinEdit),
				 new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
		}
		public SpreadsheetSpinEdit() {
			Loaded += OnLoaded;
		}
		public bool UseDisplayValueForAutomation {
			get { return (bool)GetValue(UseDisplayValueForAutomationProperty); }
			set { SetValue(UseDisplayValueForAutomationProperty, value); }
		}
		/// <summary>
		/// Runs on Loaded rather than in the constructor because template parts such as
		/// PART_RightButtons exist only after the template is applied. If the template has no such
		/// element, the spin buttons get no captions.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			var buttonsControl = LayoutHelper.FindElementByName(this, "PART_RightButtons") as DevExpress.Garsator.Editors.ButtonsControl;
			if(buttonsControl != null) {
				AutomationHelper.SetupUIElement(buttonsControl, "PART_SpinUpButton", SpreadsheetControlStringId.Caption_SpreadsheetSpinEditMore);
				AutomationHelper.SetupUIElement(buttonsControl, "PART_SpinDownButton", SpreadsheetControlStringId.Caption_SpreadsheetSpinEditLess);
			}
		}
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new SpreadsheetSpinEditAutomationPeer(this);
		}
	}
	public class SpreadsheetComboBoxEdit : ComboBoxEdit {
		public static readonly DependencyProperty UseDisplayValueForAutomationProperty;
		static SpreadsheetComboBoxEdit() {
			UseDisplayValueForAutomationProperty = DependencyProperty.Register("UseDisplayValueForAutomation", typeof(bool), typeof(SpreadsheetComboBoxEdit),
				 new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
		}
		public SpreadsheetComboBoxEdit() {
		}
		public bool UseDisplayValueForAutomation {
			get { return (bool)GetValue(UseDisplayValueForAutomationProperty); }
			set { SetValue(UseDisplayValueForAutomationProperty, value); }
		}
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new SpreadsheetComboBoxEditAutomationPeer(this);
		}
	}
	public class SpreadsheetPopupColorEdit : PopupColorEdit {
		public SpreadsheetPopupColorEdit() {
			// Keying the default style to this subclass makes WPF look up a style for
			// SpreadsheetPopupColorEdit instead of the base editor's.
			base.DefaultStyleKey = typeof(SpreadsheetPopupColorEdit);
			base.ShowAlphaChannel = false;
		}
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new SpreadsheetPopupColorEditAutomationPeer(this);
		}
	}
}
