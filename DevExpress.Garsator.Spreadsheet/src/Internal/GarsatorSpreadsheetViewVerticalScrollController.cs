/*
 * Adapts the base vertical scroll controller in the same way as the horizontal one. New values are
 * written directly to the scroll bar adapter, and deltas come from each event's new and old
 * values. EndScroll events are ignored.
 */
using System;
using DevExpress.Office.Internal;
using DevExpress.Portable;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorSpreadsheetViewVerticalScrollController : SpreadsheetViewVerticalScrollController {
		int oldValue;
		public GarsatorSpreadsheetViewVerticalScrollController(SpreadsheetView view) : base(view) { }

		protected internal override void ApplyNewScrollValue(int value) {
			ScrollBarAdapter.SetRawScrollBarValue(value);
		}
		/// <summary>
		/// Only records the applied value in oldValue; the event args themselves stay unchanged.
		/// </summary>
		protected internal override void ApplyNewScrollValueToScrollEventArgs(PortableScrollEventArgs e, int value) {
			oldValue = value;
		}
		protected internal override int CalculateScrollDelta(PortableScrollEventArgs e) {
			return e.NewValue - e.OldValue;
		}
		protected internal override bool IsScrollTypeValid(PortableScrollEventArgs e) {
			return e.Type != PortableScrollEventType.EndScroll;
		}
	}
}
