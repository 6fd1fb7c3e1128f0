/*
 * A templated in-place text editor shown over a diagram item. It holds the DiagramItem and its
 * root DiagramControl. When the template is applied, it takes the TextBox part, loads the item's
 * text, copies the item's font and alignment scaled by the diagram zoom, selects all the text and
 * takes keyboard focus. Edit commands and the TextBox's TextChanged and LostFocus events are
 * exposed through IInplaceEditorAdorner. Changes to the adorner zoom re-apply the appearance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Services;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Diagram.Native;

namespace DevExpress.Garsator.Diagram {
    [TemplatePart(Name = PART_Editor, Type = typeof(FrameworkElement))]
    public class ItemEditorControl : Control<ItemEditorControl>, IInplaceEditorAdorner {
		/// <summary>
		/// Upper bound for the editor font size after zooming, held in pixels.
		/// </summary>
		static readonly double MaxFontSize = DiagramValuesConverter.PointsToPixels(26250);
		public const string PART_Editor = "Editor";
		TextBox editor;
		readonly DiagramItem item;
		readonly DiagramControl diagram;
		static ItemEditorControl() {
			// When the adorner zoom changes, font size, padding and minimum height are recomputed
			// so the editor keeps matching the scaled item.
			DependencyPropertyRegistrator<ItemEditorControl>.New()
				.OverrideMetadata(AdornerLayer.ZoomProperty, (x) => x.UpdateAppearance());
		}
		public ItemEditorControl(DiagramItem item, DiagramControl diagram) {
			Guard.ArgumentNotNull(item, "item");
			Guard.ArgumentNotNull(diagram, "diagram");
			this.item = item;
			this.diagram = diagram;
		}
		/// <summary>
		/// Casts the interface item and its root diagram to the concrete WPF types; any other
		/// implementation throws InvalidCastException here.
		/// </summary>
		public ItemEditorControl(IDiagramItem item)
			: this((DiagramItem)item, (DiagramControl)item.GetRootDiagram()) {
		}
		protected override Size ArrangeOverride(Size arrangeBounds) {
			TranslateTransform transform = new TranslateTransform();
			// When neither Width nor Height is set, the editor is shifted by half its arranged
			// size so it centres on its position; for example, 200x40 gives an offset of (-100,
			// -20). Otherwise the translation stays zero.
			if(double.IsNaN(Width) && double.IsNaN(Height)) {
				transform.X = -arrangeBounds.Width / 2;
				transform.Y = -arrangeBounds.Height / 2;
			}
			RenderTransform = transform;
			return base.ArrangeOverride(arrangeBounds);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			editor = (TextBox)GetTemplateChild(PART_Editor);
			if(editor != null) {
				editor.Text = item.GetTextPropertyValue();
				UpdateAppearance();
				// Re-raises the TextBox events through the adorner interface events, with this
				// control as the sender.
				editor.TextChanged += (o, e) => textChanged.Do(x => x.Invoke(this, EventArgs.Empty));
				editor.LostFocus += (o, e) => lostFocus.Do(x => x.Invoke(this, EventArgs.Empty));
				// Selecting all and focusing the editor means the first keystroke replaces the
				// item's current text.
				editor.SelectAll();
				Keyboard.Focus(editor);
			}
		}
		void UpdateAppearance() {
			if(editor == null)
				return;
			editor.VerticalContentAlignment = item.VerticalContentAlignment;
			editor.TextAlignment = item.TextAlignment;
			editor.FontFamily = item.FontFamily;
			editor.FontStretch = item.FontStretch;
			editor.FontWeight = item.FontWeight;
			editor.FontStyle = item.FontStyle;
			editor.TextDecorations = item.TextDecorations;
			// Scaled by zoom, then capped: a 12 px font at ZoomFactor 2 becomes 24 px unless that
			// exceeds MaxFontSize.
			editor.FontSize = Math.Min(item.FontSize * diagram.ZoomFactor, MaxFontSize);
			editor.Padding = item.ContentPadding.Scale(diagram.ZoomFactor);
			MinHeight = item.Controller.GetInplaceEditAdornerMinHeight() * diagram.ZoomFactor;
		}
		string IInplaceEditorAdorner.SelectedText {
			// Returns an empty string before the template supplies the TextBox.
			get { return editor == null ? string.Empty : editor.SelectedText; }
			set { editor.SelectedText = value; }
		}
		string IInplaceEditorAdorner.Text {
			// Before the template is applied, this falls back to the item's own text value.
			get { return editor == null ? item.GetTextPropertyValue() : editor.Text; }
		}
		bool IInplaceEditorAdorner.CanUndo {
			get { return editor.CanUndo; }
		}
		void IInplaceEditorAdorner.Undo() {
			editor.Undo();
		}
		bool IInplaceEditorAdorner.CanRedo {
			get { return editor.CanRedo; }
		}
		void IInplaceEditorAdorner.Redo() {
			editor.Redo();
		}
		void IInplaceEditorAdorner.Cut() {
			editor.Cut();
		}
		void IInplaceEditorAdorner.Copy() {
			editor.Copy();
		}
		void IInplaceEditorAdorner.Paste() {
			editor.Paste();
		}
		event EventHandler textChanged;
		event EventHandler IInplaceEditorAdorner.TextChanged {
			add { textChanged += value; }
			remove { textChanged -= value; }
		}
		event EventHandler lostFocus;
		event EventHandler IInplaceEditorAdorner.LostFocus {
			add { lostFocus += value; }
			remove { lostFocus -= value; }
		}
		void IInplaceEditorAdorner.UpdateAppearance() {
			UpdateAppearance();
		}
    }
}
