/*
 * Picks a filter editor template when the XAML is loaded: Template normally, and LegacyTemplate
 * when the legacy filter editor setting is on, falling back to Template if LegacyTemplate is null.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using DevExpress.Garsator.Core;

    public class FilterStringEditorControlTemplateSelector : MarkupExtension {
        public ControlTemplate LegacyTemplate { get; set; }
        public ControlTemplate Template { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return !CompatibilitySettings.UseLegacyFilterEditor ? Template : LegacyTemplate ?? Template;
        }
    }
}
