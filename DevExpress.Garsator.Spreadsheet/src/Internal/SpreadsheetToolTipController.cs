/*
 * Builds tooltips for the spreadsheet control as a super tip with a single item, whose content is
 * the tooltip text after the base controller's GetActualText.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Office.Internal;
using DevExpress.Office.Localization;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class SpreadsheetToolTipController : ToolTipController<SpreadsheetControl> {
		public SpreadsheetToolTipController(SpreadsheetControl owner)
			: base(owner) {
		}

		protected override SuperTipControl CreateSuperTipControl(ToolTipControlInfo info) {
			SuperTip superTip = new SuperTip();
			SuperTipItem item = new SuperTipItem();
			item.Content = GetActualText(info.Text);
			superTip.Items.Add(item);
			return new SuperTipControl(superTip);
		}
	}
}
