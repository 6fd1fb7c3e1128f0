/*
 * Markup extension that supplies a two-item boolean list for an items source, with FirstValue
 * choosing whether true or false comes first.
 */
using System;
using System.ComponentModel;
using System.Windows.Markup;
namespace DevExpress.Garsator.DataAccess.Native {
    public class BooleanItemsSourceExtension : MarkupExtension {
        [DefaultValue(true)]
        public bool FirstValue { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return FirstValue ? new[] { true, false } : new[] { false, true };
        }
    }
}
