/*
 * Base template selector that maps a value's type to one of the editor templates assigned from
 * XAML. Subclasses call GetDataTemplate with the type they determine.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native {
    public class TemplateSelectorBase : DataTemplateSelector {
        public DataTemplate TextEditTemplate { get; set; }
        public DataTemplate ListBoxTemplate { get; set; }
        public DataTemplate CheckBoxTemplate { get; set; }
        public DataTemplate ButtonEditTemplate { get; set; }
        public DataTemplate DateTimeTemplate { get; set; }

        protected DataTemplate GetDataTemplate(Type type) {
            // Only exact matches count, so bool? and DateTime? fall through to TextEditTemplate,
            // as does any other type.
            if(type.IsEnum)
                return ListBoxTemplate;
            if(type == typeof(bool))
                return CheckBoxTemplate;
            if(type == typeof(DateTime))
                return DateTimeTemplate;
            return TextEditTemplate;
        }
    }

}
