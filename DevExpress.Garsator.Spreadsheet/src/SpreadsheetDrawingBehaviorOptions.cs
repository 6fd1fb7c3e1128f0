/*
 * Mirrors the drawing-object permissions of a
 * DevExpress.XtraSpreadsheet.SpreadsheetDrawingBehaviorOptions Source as four DocumentCapability
 * dependency properties: Move, Resize, ChangeZOrder and Rotate. Each property's change callback
 * passes the matching Source assignment to UpdateSourceProperty. UpdateSourceProperties writes to
 * Source only the values that differ from GetDefaultValue. UpdateProperty and UpdateAllProperties
 * move values into the dependency properties with SetCurrentValue.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet;
namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// The Move and Resize properties share their names with those of the comment options class,
	/// but they are separate registrations on a different owner type, so the two classes never
	/// share values.
	/// </summary>
	public class SpreadsheetDrawingBehaviorOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetDrawingBehaviorOptions> {
		public static readonly DependencyProperty MoveProperty;
		public static readonly DependencyProperty ResizeProperty;
		public static readonly DependencyProperty ChangeZOrderProperty;
		public static readonly DependencyProperty RotateProperty;
		/// <summary>
		/// All four properties default to DocumentCapability.Default. The strings passed to
		/// Register must stay equal to the property names, because UpdateProperty dispatches on
		/// nameof.
		/// </summary>
		static SpreadsheetDrawingBehaviorOptions() {
			Type ownerType = typeof(SpreadsheetDrawingBehaviorOptions);
			Type propertyType = typeof(DocumentCapability);
			MoveProperty = DependencyProperty.Register("Move", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetDrawingBehaviorOptions)d).OnMoveChanged((DocumentCapability)e.NewValue)));
			ResizeProperty = DependencyProperty.Register("Resize", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetDrawingBehaviorOptions)d).OnResizeChanged((DocumentCapability)e.NewValue)));
			ChangeZOrderProperty = DependencyProperty.Register("ChangeZOrder", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetDrawingBehaviorOptions)d).OnChangeZOrderChanged((DocumentCapability)e.NewValue)));
			RotateProperty = DependencyProperty.Register("Rotate", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetDrawingBehaviorOptions)d).OnRotateChanged((DocumentCapability)e.NewValue)));
		}
		/// <summary>
		/// As with any dependency property, bindings bypass these accessors, so only the registered
		/// callbacks see every change.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets the document's capability to change the position of the drawings objects (such as pictures or charts). This is a dependency property.")]
		public DocumentCapability Move { get { return (DocumentCapability)GetValue(MoveProperty); } set { SetValue(MoveProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to alter the size of the drawing objects (such as pictures or charts). This is a dependency property.")]
		public DocumentCapability Resize { get { return (DocumentCapability)GetValue(ResizeProperty); } set { SetValue(ResizeProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to change the order of the drawing objects (such as pictures or charts). This is a dependency property.")]
		public DocumentCapability ChangeZOrder { get { return (DocumentCapability)GetValue(ChangeZOrderProperty); } set { SetValue(ChangeZOrderProperty, value); } }
		[System.ComponentModel.Description("Gets or sets the document's capability to rotate the drawing objects (such as pictures or charts). This is a dependency property.")]
		public DocumentCapability Rotate { get { return (DocumentCapability)GetValue(RotateProperty); } set { SetValue(RotateProperty, value); } }
		/// <summary>
		/// Called by the dependency property system whenever Move's effective value changes,
		/// whether through SetValue, a binding or SetCurrentValue.
		/// </summary>
		void OnMoveChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Move = value);
		}
		void OnResizeChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Resize = value);
		}
		void OnChangeZOrderChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ChangeZOrder = value);
		}
		void OnRotateChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Rotate = value);
		}
		/// <summary>
		/// Only non-default values reach Source. For example, if GetDefaultValue returns the
		/// registered default, a Rotate left at DocumentCapability.Default leaves Source.Rotate
		/// untouched, while any other Rotate value is assigned directly rather than through
		/// UpdateSourceProperty.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(Move != (DocumentCapability)GetDefaultValue(MoveProperty))
				Source.Move = Move;
			if(Resize != (DocumentCapability)GetDefaultValue(ResizeProperty))
				Source.Resize = Resize;
			if(ChangeZOrder != (DocumentCapability)GetDefaultValue(ChangeZOrderProperty))
				Source.ChangeZOrder = ChangeZOrder;
			if(Rotate != (DocumentCapability)GetDefaultValue(RotateProperty))
				Source.Rotate = Rotate;
		}
		/// <summary>
		/// Unknown names fall through with no effect. A matched name updates only that property,
		/// and its change callback then runs as it would for any other change.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(Move)) {
				SetCurrentValue(MoveProperty, value);
			} else if(propertyName == nameof(Resize)) {
				SetCurrentValue(ResizeProperty, value);
			} else if(propertyName == nameof(ChangeZOrder)) {
				SetCurrentValue(ChangeZOrderProperty, value);
			} else if(propertyName == nameof(Rotate)) {
				SetCurrentValue(RotateProperty, value);
			}
		}
		/// <summary>
		/// These assignments raise the change callbacks, which route back to Source through
		/// UpdateSourceProperty; SetCurrentValue keeps any bindings on these properties.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(MoveProperty, Source.Move);
			SetCurrentValue(ResizeProperty, Source.Resize);
			SetCurrentValue(ChangeZOrderProperty, Source.ChangeZOrder);
			SetCurrentValue(RotateProperty, Source.Rotate);
		}
	}
}
