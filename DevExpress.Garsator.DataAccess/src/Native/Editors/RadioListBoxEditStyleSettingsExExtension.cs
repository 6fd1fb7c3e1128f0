/*
 * A XAML markup extension that returns a new RadioListBoxEditStyleSettingsEx on every ProvideValue
 * call.
 */
using System;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class RadioListBoxEditStyleSettingsExExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new RadioListBoxEditStyleSettingsEx();
        }
    }
}
