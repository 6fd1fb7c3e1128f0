/*
 * Gives XAML a new OperatorPropertyNameConverter at each use site, unlike the self-returning
 * converters nearby.
 */
using System;
using System.Windows.Markup;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class OperatorPropertyNameConverterExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) 
            => new OperatorPropertyNameConverter();
    }
}
