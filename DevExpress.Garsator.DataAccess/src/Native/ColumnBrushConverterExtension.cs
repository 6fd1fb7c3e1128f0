/*
 * Lets XAML create a ColumnBrushConverter with markup-extension syntax, building a new converter
 * each time ProvideValue runs.
 */
using System;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ColumnBrushConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new ColumnBrushConverter();
        }
    }
}
