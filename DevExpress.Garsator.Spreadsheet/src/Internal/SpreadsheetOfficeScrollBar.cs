/*
 * Wraps a platform ScrollBar so that clicking its line-down or line-right button still raises a
 * scroll when the bar already sits at its maximum. The constructor searches the scroll bar's
 * visual tree for those buttons and attaches the click handler, skipping any button it cannot
 * find.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class SpreadsheetOfficeScrollBar : GarsatorOfficeScrollbar {
		public SpreadsheetOfficeScrollBar(ScrollBar scrollBar) : base(scrollBar) {
			SubcribeUpAndDownButtonsClick();
		}

		void SubcribeUpAndDownButtonsClick() {
			var elementDown = LayoutHelper.FindElement(ScrollBar, e =>
				e.GetType() == typeof(RepeatButton) && ((e as RepeatButton).Command == ScrollBar.LineDownCommand)) as RepeatButton;
			var elementRight = LayoutHelper.FindElement(ScrollBar, e =>
				e.GetType() == typeof(RepeatButton) && ((e as RepeatButton).Command == ScrollBar.LineRightCommand)) as RepeatButton;
			if (elementDown != null)
				elementDown.Click += OnClick;
			if (elementRight != null)
				elementRight.Click += OnClick;
		}

		void OnClick(object sender, RoutedEventArgs e) {
			// At the maximum a click cannot move the value further, so a SmallIncrement event is
			// built by hand. It uses the current value and the coerced old value, and is raised
			// through the base class.
			if (ScrollBar.Value == ScrollBar.Maximum) {
				double oldValue = (double)ScrollBar.GetCoerceOldValue(RangeBase.ValueProperty);
				RaiseScroll(ConvertEventArgs(new ScrollEventArgs(ScrollEventType.SmallIncrement, ScrollBar.Value), (int)oldValue));
			}
		}
	}
}
