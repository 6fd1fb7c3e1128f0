/*
 * Exposes the comment permissions of a
 * DevExpress.XtraSpreadsheet.SpreadsheetCommentBehaviorOptions object, reached through the base
 * class's Source, as seven WPF dependency properties of type DocumentCapability. A change to any
 * of them runs its callback, which wraps the matching Source assignment in a lambda and passes it
 * to UpdateSourceProperty. UpdateSourceProperties writes to Source only the values that differ
 * from their defaults. In the other direction, UpdateProperty sets one dependency property chosen
 * by name, and UpdateAllProperties copies all seven values from Source.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet;
namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// The generic argument fixes the type of Source, so every Source member used below belongs to
	/// the XtraSpreadsheet comment options class; that class has the same short name as this one,
	/// hence the full namespace.
	/// </summary>
	public class SpreadsheetCommentBehaviorOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetCommentBehaviorOptions> {
		public static readonly DependencyProperty InsertProperty;
		public static readonly DependencyProperty EditProperty;
		public static readonly DependencyProperty DeleteProperty;
		public static readonly DependencyProperty ShowHideProperty;
		public static readonly DependencyProperty MoveProperty;
		public static readonly DependencyProperty ResizeProperty;
		public static readonly DependencyProperty ShowOnHoverProperty;
		/// <summary>
		/// Registers every property with default DocumentCapability.Default and a callback that
		/// casts the sender to this class and forwards the new value. The registered names must
		/// equal the CLR property names, because UpdateProperty matches incoming names with nameof
		/// of those properties; renaming only one side would leave that property unreachable by
		/// name.
		/// </summary>
		static SpreadsheetCommentBehaviorOptions() {
			Type ownerType = typeof(SpreadsheetCommentBehaviorOptions);
			Type propertyType = typeof(DocumentCapability);
			InsertProperty = DependencyProperty.Register("Insert", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnInsertChanged((DocumentCapability)e.NewValue)));
			EditProperty = DependencyProperty.Register("Edit", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnEditChanged((DocumentCapability)e.NewValue)));
			DeleteProperty = DependencyProperty.Register("Delete", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnDeleteChanged((DocumentCapability)e.NewValue)));
			ShowHideProperty = DependencyProperty.Register("ShowHide", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnShowHideChanged((DocumentCapability)e.NewValue)));
			MoveProperty = DependencyProperty.Register("Move", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnMoveChanged((DocumentCapability)e.NewValue)));
			ResizeProperty = DependencyProperty.Register("Resize", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnResizeChanged((DocumentCapability)e.NewValue)));
			ShowOnHoverProperty = DependencyProperty.Register("ShowOnHover", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetCommentBehaviorOptions)d).OnShowOnHoverChanged((DocumentCapability)e.NewValue)));
		}
		/// <summary>
		/// The CLR wrappers only call GetValue and SetValue; WPF bindings and XAML set the
		/// dependency property directly and skip these accessors, so any reaction to a change
		/// belongs in the change callbacks, not in the getters or setters.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets the document's capability to add new comments. This is a dependency property.")]
		public DocumentCapability Insert { get { return (DocumentCapability)GetValue(InsertProperty); } set { SetValue(InsertProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to edit the existing comments. This is a dependency property.")]
		public DocumentCapability Edit { get { return (DocumentCapability)GetValue(EditProperty); } set { SetValue(EditProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to delete comments. This is a dependency property.")]
		public DocumentCapability Delete { get { return (DocumentCapability)GetValue(DeleteProperty); } set { SetValue(DeleteProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to display or hide the existing comments. This is a dependency property.")]
		public DocumentCapability ShowHide { get { return (DocumentCapability)GetValue(ShowHideProperty); } set { SetValue(ShowHideProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to drag comments to a new location. This is a dependency property.")]
		public DocumentCapability Move { get { return (DocumentCapability)GetValue(MoveProperty); } set { SetValue(MoveProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to change the size of the comment box. This is a dependency property.")]
		public DocumentCapability Resize { get { return (DocumentCapability)GetValue(ResizeProperty); } set { SetValue(ResizeProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to display a comment when the mouse hovers over a cell with a comment indicator. This is a dependency property.")]
		public DocumentCapability ShowOnHover { get { return (DocumentCapability)GetValue(ShowOnHoverProperty); } set { SetValue(ShowOnHoverProperty, value); } }
		/// <summary>
		/// Runs on every change to Insert's effective value, including changes made by
		/// SetCurrentValue in UpdateProperty and UpdateAllProperties. The assignment to Source is
		/// not made here; it is handed to UpdateSourceProperty as a lambda.
		/// </summary>
		void OnInsertChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Insert = value);
		}
		void OnEditChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Edit = value);
		}
		void OnDeleteChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Delete = value);
		}
		void OnShowHideChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ShowHide = value);
		}
		void OnMoveChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Move = value);
		}
		void OnResizeChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Resize = value);
		}
		void OnShowOnHoverChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ShowOnHover = value);
		}
		/// <summary>
		/// Pushes this object's values onto Source, skipping each property that equals
		/// GetDefaultValue for it, so values nobody set do not overwrite what Source already holds.
		/// For example, if Insert is left at DocumentCapability.Default and GetDefaultValue returns
		/// that value, Source.Insert keeps its own value; any other Insert value is written. These
		/// assignments go to Source directly rather than through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(Insert != (DocumentCapability)GetDefaultValue(InsertProperty))
				Source.Insert = Insert;
			if(Edit != (DocumentCapability)GetDefaultValue(EditProperty))
				Source.Edit = Edit;
			if(Delete != (DocumentCapability)GetDefaultValue(DeleteProperty))
				Source.Delete = Delete;
			if(ShowHide != (DocumentCapability)GetDefaultValue(ShowHideProperty))
				Source.ShowHide = ShowHide;
			if(Move != (DocumentCapability)GetDefaultValue(MoveProperty))
				Source.Move = Move;
			if(Resize != (DocumentCapability)GetDefaultValue(ResizeProperty))
				Source.Resize = Resize;
			if(ShowOnHover != (DocumentCapability)GetDefaultValue(ShowOnHoverProperty))
				Source.ShowOnHover = ShowOnHover;
		}
		/// <summary>
		/// Sets the dependency property whose registered name equals propertyName; a name that
		/// matches none of the seven is ignored. SetCurrentValue changes the effective value
		/// without discarding an existing binding, and the dependency property system rejects a
		/// value that is not a DocumentCapability.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(Insert)) {
				SetCurrentValue(InsertProperty, value);
			} else if(propertyName == nameof(Edit)) {
				SetCurrentValue(EditProperty, value);
			} else if(propertyName == nameof(Delete)) {
				SetCurrentValue(DeleteProperty, value);
			} else if(propertyName == nameof(ShowHide)) {
				SetCurrentValue(ShowHideProperty, value);
			} else if(propertyName == nameof(Move)) {
				SetCurrentValue(MoveProperty, value);
			} else if(propertyName == nameof(Resize)) {
				SetCurrentValue(ResizeProperty, value);
			} else if(propertyName == nameof(ShowOnHover)) {
				SetCurrentValue(ShowOnHoverProperty, value);
			}
		}
		/// <summary>
		/// Copies all seven capabilities from Source into the dependency properties. Each one whose
		/// value actually changes raises its callback, which passes the same value back toward
		/// Source through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(InsertProperty, Source.Insert);
			SetCurrentValue(EditProperty, Source.Edit);
			SetCurrentValue(DeleteProperty, Source.Delete);
			SetCurrentValue(ShowHideProperty, Source.ShowHide);
			SetCurrentValue(MoveProperty, Source.Move);
			SetCurrentValue(ResizeProperty, Source.Resize);
			SetCurrentValue(ShowOnHoverProperty, Source.ShowOnHover);
		}
	}
}
