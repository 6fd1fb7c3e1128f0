/*
 * Provides a drop-down picker of conditional-formatting icons, where each IconsAllRules value has
 * a toggle button named "btn" plus the value's name, and the button's Tag holds an IconItem with
 * that value and its image. The SelectedIcon dependency property holds the choice, and its change
 * callback unchecks the old button and copies the new one's content, image and tooltip onto the
 * drop-down button. Clicking a toggle sets SelectedIcon and closes the popup.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Automation;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Office.Extensions;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class IconSetsDropDownControl : UserControl {
		public static readonly DependencyProperty SelectedIconProperty = 
			DependencyProperty.Register("SelectedIcon", typeof(IconsAllRules), typeof(IconSetsDropDownControl), new PropertyMetadata(OnSelectedIconCallBack));

        /// <summary>
        /// Changes on any other kind of object are ignored.
        /// </summary>
        private static void OnSelectedIconCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            IconSetsDropDownControl control = sender as IconSetsDropDownControl;
            if (control != null) {
                control.OnSelectedIconChanged((IconsAllRules)e.OldValue, (IconsAllRules)e.NewValue);
            }
        }
		public IconSetsDropDownControl() {
			this.InitializeComponent();
			// Buttons must be configured after InitializeComponent, because GetButton finds them
			// by name among the XAML-created elements.
			InitializeButtons();
		}

        public IconsAllRules SelectedIcon {
            get { return (IconsAllRules)GetValue(SelectedIconProperty); }
            set { SetValue(SelectedIconProperty, value); }
        }

		void InitializeButtons() {
            // Each enum value needs a matching named button, since GetButton returns null when
            // none is found and the next lines use the result.
            foreach (IconsAllRules iconType in Enum.GetValues(typeof(IconsAllRules))) {
                ToggleButton button = GetButton(iconType);
                button.ToolTip = ConditionalFormattingIconsAllRulesInfo.IconToolTips[iconType];
                button.Tag = new IconItem(iconType, GetIconImageSource(iconType));
            }
            // At construction SelectedIcon still holds the enum's default value, because the
            // property metadata sets no default of its own.
            SetDropDownButton(SelectedIcon);
        }
        ImageSource GetIconImageSource(IconsAllRules iconType) {
            // NoIcon has no image, so the drop-down glyph becomes null when it is selected.
            if (iconType == IconsAllRules.NoIcon) return null;
            ConditionalFormattingCustomIcon icon = ConditionalFormattingIconsAllRulesInfo.IconsInfo[iconType];
            return ConditionalFormattingIconSet.GetImage(icon.IconSet, icon.IconIndex).ToImageSource();
        }
        void OnSelectedIconChanged(IconsAllRules oldValue, IconsAllRules newValue) {
            GetButton(oldValue).IsChecked = false;
            SetDropDownButton(newValue);
        }
        void SetDropDownButton(IconsAllRules value) {
            ToggleButton newValueButton = GetButton(value);
            dropDownBtn.Content = newValueButton.Content;
            dropDownBtn.Glyph = ((IconItem)newValueButton.Tag).Content;
            // NoIcon gets empty automation text instead of its button's tooltip.
            string toolTipText = value == IconsAllRules.NoIcon ? String.Empty : newValueButton.ToolTip.ToString();
            AutomationHelper.SetupUIElement(dropDownBtn, toolTipText);
            newValueButton.IsChecked = true;
        }
        ToggleButton GetButton(IconsAllRules icon) {
            return FindName("btn" + icon.ToString()) as ToggleButton;
        }
        void OnButtonClick(object sender, RoutedEventArgs e) {
            ToggleButton clickedButton = sender as ToggleButton;
            if (clickedButton != null) {
                IconsAllRules icon = ((IconItem)clickedButton.Tag).Icon;
                if (SelectedIcon != icon) {
                    SelectedIcon = icon;
                }
                else {
                    // Clicking the already-checked button toggles it off, and because SelectedIcon
                    // does not change, no callback re-checks it, so it is re-checked here.
                    clickedButton.IsChecked = true;
                }
                dropDownBtn.IsPopupOpen = false;
            }
        }

    }
    /// <summary>
    /// Immutable pair stored in each button's Tag, linking the button back to its icon value and
    /// the image shown on the drop-down button.
    /// </summary>
    public struct IconItem {
        IconsAllRules icon;
        ImageSource content;

        public IconItem(IconsAllRules icon, ImageSource content) {
            this.icon = icon;
            this.content = content;
        }
        public IconsAllRules Icon { get { return icon; } }
        public ImageSource Content { get { return content; } }
    }
}
