/*
 * Size arithmetic for fitting an accordion popup around its content: padded content size, a
 * minimum size clamped by a maximum height, and a minimum width.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion.Utils {
	public static class AccordionPopupHelper {
		public static Size CalculatePopupContentSize(Point actualContentOffset, Size actualContentSize) {
			// The offset is added on both sides. For example, content of 100x50 at offset (4,2)
			// gives 108x54.
			return new Size(actualContentSize.Width + 2 * actualContentOffset.X, actualContentSize.Height + 2 * actualContentOffset.Y);
		}
		public static Size CalculatePopupMinSize(Size contentSize, Size popupDefaultSize, Size popupMinSize, double popupMaxHeight) {
			var contentWidth = contentSize.Width;
			var contentHeight = contentSize.Height;

			var result = popupMinSize;

			if (contentWidth > popupDefaultSize.Width) {
				result.Width = contentWidth;
			}
			// Height grows only when content exceeds both the default and minimum heights, and is
			// capped at the maximum. With content 500, default 300, minimum 200 and maximum 400,
			// the result is 400.
			if (contentHeight > popupDefaultSize.Height && contentHeight > popupMinSize.Height) {
				result.Height = contentHeight < popupMaxHeight ? contentHeight : popupMaxHeight;
			}

			return result;
		}
		public static double CalculatePopupMinWidth(Size contentSize, double popupWidth) {
			return Math.Max(contentSize.Width, popupWidth);
		}
	}
}
