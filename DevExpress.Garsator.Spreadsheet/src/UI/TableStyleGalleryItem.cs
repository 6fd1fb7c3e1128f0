/*
 * A WPF control that draws a preview of one table style, named by StyleName, for the document of
 * the bound SpreadsheetControl. On every render, OnRender builds a view info from the document
 * model and the style name and hands it to TableStyleViewInfoPainter, which fills the control's
 * whole area. CreateViewInfo is the hook that subclasses override to supply a different view info.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public class TableStyleGalleryItem : Control {
		public static readonly DependencyProperty SpreadsheetProperty;
		public static readonly DependencyProperty StyleNameProperty;
		static TableStyleGalleryItem() {
			Type ownerType= typeof(TableStyleGalleryItem);
			SpreadsheetProperty = DependencyPropertyManager.Register("Spreadsheet", typeof(SpreadsheetControl), ownerType);
			StyleNameProperty = DependencyPropertyManager.Register("StyleName", typeof(string), ownerType);
		}
		public TableStyleGalleryItem() {
			// Aliased edges keep the preview's lines crisp instead of antialiased.
			RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
		}
		public SpreadsheetControl Spreadsheet {
			get { return (SpreadsheetControl)GetValue(SpreadsheetProperty); }
			set { SetValue(SpreadsheetProperty, value); }
		}
		public string StyleName {
			get { return (string)GetValue(StyleNameProperty); }
			set { SetValue(StyleNameProperty, value); }
		}
		protected override void OnRender(DrawingContext dc) {
			base.OnRender(dc);
			// Nothing is drawn without a control or an active sheet.
			if (Spreadsheet == null || this.Spreadsheet.DocumentModel.ActiveSheet == null)
				return;
			// A fresh view info is created on each render, so the preview reflects the model as it
			// is at that moment.
			TableStyleViewInfoPainter painter = new TableStyleViewInfoPainter(dc);
			painter.Info = CreateViewInfo();
			painter.Draw(new Rect(0, 0, ActualWidth, ActualHeight));
		}
		protected virtual ITableStyleViewInfo CreateViewInfo() {
			return new TableStyleViewInfo(this.Spreadsheet.DocumentModel, StyleName);
		}
	}
}
