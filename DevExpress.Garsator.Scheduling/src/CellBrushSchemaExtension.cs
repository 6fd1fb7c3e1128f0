/*
 * Lets XAML build a CellBrushSchema inline from three brushes. ProvideValue copies them into a new
 * schema without setting BaseColor, freezes it, and returns it, so the result cannot be changed
 * afterward.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling {
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class CellBrushSchemaExtension : MarkupExtension {
		public Brush Background { get; set; }
		public Brush LightBorderBrush { get; set; }
		public Brush DarkBorderBrush { get; set; }
		public override object ProvideValue(IServiceProvider serviceProvider) {
			CellBrushSchema schema = new CellBrushSchema() {
				Background = this.Background,
				LightBorderBrush = this.LightBorderBrush,
				DarkBorderBrush = this.DarkBorderBrush
			};
			schema.Freeze();
			return schema;
		}
	}
}
