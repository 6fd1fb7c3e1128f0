/*
 * Lets XAML use the converter inline, creating a new converter each time the extension is
 * evaluated.
 */
using System;
using System.Windows.Markup;

namespace DevExpress.Garsator.Reports.UserDesigner.FieldList.Native {
    public class FieldListNodeToContextMenuTemplateConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new FieldListNodeToContextMenuTemplateConverter();
        }
    }
}
