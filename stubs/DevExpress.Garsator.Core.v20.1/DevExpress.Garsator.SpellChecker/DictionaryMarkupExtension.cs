// Stand-in for the spell checker's dictionary markup extension base (absent framework).
using System;
using System.Windows.Markup;
namespace DevExpress.Garsator.SpellChecker {
    public abstract class DictionaryMarkupExtension : MarkupExtension {
        protected abstract object CreateDictionarySource();
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return default;
        }
    }
}
