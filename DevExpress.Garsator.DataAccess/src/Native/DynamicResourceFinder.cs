/*
 * Supplies a resource that depends on the theme to XAML properties. For dependency property
 * targets and style setters it returns a multi-binding that watches the target element and its
 * ThemeManager tree walker. That binding's converter then looks the resource up under the current
 * theme name. In any other context, including a null service provider, it returns ThemeKey itself.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using DevExpress.Mvvm.Native;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Utils.Themes;

    public class DynamicResourceFinder : MarkupExtension {
        public ThemeKeyExtensionGeneric ThemeKey { get; set; }
        class ThemeResourceConverter : IMultiValueConverter {
            private readonly ThemeKeyExtensionGeneric themeKey;
            public ThemeResourceConverter(ThemeKeyExtensionGeneric themeKey) {
                this.themeKey = themeKey;
            }
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
                FrameworkElement element = values[0] as FrameworkElement;
                // Returns null when the first value is not a FrameworkElement, so the target then
                // gets null instead of a resource.
                if (element == null)
                    return null;
                string themeName = MayBe.With<ThemeTreeWalker, string>(values[1] as ThemeTreeWalker, x => x.ThemeName);
                // The theme name is written into the one ThemeKey instance held by this extension.
                // Every binding created from the same extension shares that key and overwrites its
                // name before each lookup.
                themeKey.ThemeName = themeName;
                return TryFindResource(element, themeKey);
            }
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
                throw new NotSupportedException();
            }
            object TryFindResource(object element, object resourceKey) {
                // Resolution goes through the element's own TryFindResource, so the normal
                // resource lookup from that element upward applies.
                return MayBe.With<FrameworkElement, object>(element as FrameworkElement, x => x.TryFindResource(resourceKey)) ??
                    MayBe.With<FrameworkContentElement, object>(element as FrameworkContentElement, x => x.TryFindResource(resourceKey));
            }
        }
        public override object ProvideValue(IServiceProvider serviceProvider) {
            if (serviceProvider == null)
                return ThemeKey;
            var target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            if (target != null) {
                if (target.TargetObject is Setter || target.TargetProperty is DependencyProperty) {
                    MultiBinding res = new MultiBinding();
                    res.Bindings.Add(new Binding() { RelativeSource = RelativeSource.Self });
                    res.Bindings.Add(new Binding() { Path = new PropertyPath(ThemeManager.TreeWalkerProperty), RelativeSource = RelativeSource.Self });
                    res.Converter = new ThemeResourceConverter(ThemeKey);
                    // A Setter gets the MultiBinding itself, to be applied to each styled element.
                    // A dependency property target gets the result of ProvideValue on the binding.
                    if (target.TargetObject is Setter)
                        return res;
                    return res.ProvideValue(serviceProvider);
                }
            }
            return ThemeKey;
        }
    }
}
