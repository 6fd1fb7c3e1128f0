/*
 * A one-way WPF value converter that turns a field-list node into its context-menu template using
 * ContextMenuTemplateFinder. A null value yields null, and converting back throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Garsator.Reports.UserDesigner.Native;

namespace DevExpress.Garsator.Reports.UserDesigner.FieldList.Native {
    public class FieldListNodeToContextMenuTemplateConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A non-null value must be a FieldListNodeBase, because the hard cast throws for any
            // other type.
            var relationInfo = (FieldListNodeBase)value;
            if(relationInfo == null)
                return null;
            return ContextMenuTemplateFinder.FindByFieldListNode(relationInfo);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
