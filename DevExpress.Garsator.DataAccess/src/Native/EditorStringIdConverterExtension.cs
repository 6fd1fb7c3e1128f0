/*
 * Lets XAML create an EditorStringIdConverter inline; each use of the extension returns a new
 * converter instance.
 */
using System;
using System.Windows.Markup;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.DataAccess.Native {
    public class EditorStringIdConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new EditorStringIdConverter();
        }
    }
}
