/*
 * Adapts the base horizontal scroll controller to this platform's scroll bar. New values go
 * straight to the scroll bar adapter, and the event args are left unchanged. Each event except
 * EndScroll is handled, and its delta comes from the event's own values.
 */
using System;
using DevExpress.Office.Internal;
using DevExpress.Portable;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorSpreadsheetViewHorizontalScrollController : SpreadsheetViewHorizontalScrollController {
		public GarsatorSpreadsheetViewHorizontalScrollController(SpreadsheetView view) : base(view) { }

		protected internal override void ApplyNewScrollValue(int value) {
			ScrollBarAdapter.SetRawScrollBarValue(value);
		}
		protected internal override void ApplyNewScrollValueToScrollEventArgs(PortableScrollEventArgs e, int value) { }
		protected internal override int CalculateScrollDelta(PortableScrollEventArgs e) {
			// For example, OldValue 4 and NewValue 9 give a delta of 5; scrolling back gives a
			// negative delta.
			return e.NewValue - e.OldValue;
		}
		protected internal override bool IsScrollTypeValid(PortableScrollEventArgs e) {
			return e.Type != PortableScrollEventType.EndScroll;
		}
	}
}
