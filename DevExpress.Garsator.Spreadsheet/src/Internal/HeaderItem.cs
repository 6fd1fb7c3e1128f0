/*
 * Defines a header control whose text, selection state and DPI-scaled font height are dependency
 * properties, so templates and bindings can use them, and which exposes its own automation peer.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Drawing;
using DevExpress.Garsator.Spreadsheet.Automation;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class HeaderItem : Control {
		public static readonly DependencyProperty FontHeightProperty;
		public static readonly DependencyProperty TextProperty;
		public static readonly DependencyProperty IsSelectedProperty;
		/// <summary>
		/// The properties are registered without metadata, so they default to 0, null text and
		/// false, and changes to them trigger no layout pass or callbacks.
		/// </summary>
		static HeaderItem() {
			Type ownerType = typeof(HeaderItem);
			FontHeightProperty = DependencyProperty.Register("FontHeight", typeof(double), ownerType);
			TextProperty = DependencyProperty.Register("Text", typeof(string), ownerType);
			IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), ownerType);
		}
		public HeaderItem() {
			// FontHeight is the font size scaled by the document model's DPI factor; only this
			// constructor sets it, so the text constructor leaves it at 0.
			this.FontHeight = this.FontSize * HighDpiUnitCalculator.GetScaleFactor(DevExpress.Office.Model.DocumentModelBase<DocumentFormat>.Dpi);
		}
		public HeaderItem(string text) {
			this.Text = text;
		}
		public double FontHeight {
			get { return (double)GetValue(FontHeightProperty); }
			set { SetValue(FontHeightProperty, value); }
		}
		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}
		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		/// <summary>
		/// UI automation sees this control through HeaderItemAutomationPeer instead of the default
		/// control peer.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new HeaderItemAutomationPeer(this);
		}
	}
}
