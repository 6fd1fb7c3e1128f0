/*
 * Edits a cell comment in place with a templated WPF TextBox, implementing ICommentInplaceEditor
 * by forwarding text, selection, clipboard and focus calls to that box. The editor starts
 * collapsed; Activate and Deactivate show and hide it, and SetBounds places it on a Canvas. The
 * TextBox is only found in OnApplyTemplate, so members that use it need the template applied
 * first. Its SelectionChanged is re-raised through the interface's SelectionChanged event.
 */
#region Using Directives
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Drawing;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Office.Extensions;
using DevExpress.Office.Model;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.Office.History;
using DevExpress.Garsator.Spreadsheet.Commands;
#endregion

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorCommentInplaceEditor : CommentItem, ICommentInplaceEditor {
		TextBox textBox;
		EventHandler onSelectionChanged;
		string ICommentInplaceEditor.Text {
			get {
				return textBox.Text;
			}
			set {
				textBox.Text = value;
			}
		}
		int ICommentInplaceEditor.SelectionLength {
			get {
				return textBox.SelectionLength;
			}
		}
		event EventHandler ICommentInplaceEditor.SelectionChanged {
			add {
				this.onSelectionChanged += value;
			}
			remove {
				this.onSelectionChanged -= value;
			}
		}
		void RaiseSelectionChanged() {
			// With no subscribers nothing is raised.
			if(onSelectionChanged != null)
				onSelectionChanged(this, new EventArgs());
		}
		public GarsatorCommentInplaceEditor() {
			DefaultStyleKey = typeof(GarsatorCommentInplaceEditor);
			this.TextSettings = WorksheetCommentPanel.CreateTextSetting();
			SetVisible(false);
		}
		void SetVisible(bool visible) {
			Visibility = visible ?
				System.Windows.Visibility.Visible :
				System.Windows.Visibility.Collapsed;
		}
		void ICommentInplaceEditor.Activate() {
			SetVisible(true);
		}
		void ICommentInplaceEditor.Deactivate() {
			SetVisible(false);
		}
		void ICommentInplaceEditor.SetBackColor(System.Drawing.Color color) {
			// The GDI color is converted to a WPF color for the brush.
			Background = new SolidColorBrush(color.ToWpfColor());
		}
		void ICommentInplaceEditor.SetBounds(System.Drawing.Rectangle bounds) {
			Rect rect = bounds.ToRect();
			// Shifts the editor up and left by one unit, e.g. bounds at (10, 20) give Canvas.Left
			// 9 and Canvas.Top 19; width and height stay unchanged.
			rect.Offset(-1, -1); 
			SetValue(Canvas.LeftProperty, rect.Left);
			SetValue(Canvas.TopProperty, rect.Top);
			Width = rect.Width;
			Height = rect.Height;
		}
		void ICommentInplaceEditor.SetFocus() {
			textBox.Focus();
		}
		void ICommentInplaceEditor.SetSelection() {
			// Starts the selection at the end of the text; for "abc" the call is Select(3, 3).
			int length = textBox.Text.Length;
			textBox.Select(length, length);
		}
		void ICommentInplaceEditor.Cut() {
			textBox.Cut();
		}
		void ICommentInplaceEditor.Copy() {
			textBox.Copy();
		}
		void ICommentInplaceEditor.Paste() {
			textBox.Paste();
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Each template application looks the box up again and subscribes its SelectionChanged
			// to re-raise the editor's event.
			this.textBox = LayoutHelper.FindElementByName(this, "PART_CommentBox") as TextBox;
			this.textBox.SelectionChanged += (s, e) => {
				RaiseSelectionChanged();
			};
		}
	}
}
