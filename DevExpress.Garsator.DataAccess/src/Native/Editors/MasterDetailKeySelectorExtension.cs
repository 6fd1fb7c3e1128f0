/*
 * Acts as a XAML markup extension that returns itself as the diagram key selector. A column's key
 * is its query name joined directly to its column name; any other object is its own key.
 */
using System;
using DevExpress.Diagram.Core;
using System.Windows.Markup;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class MasterDetailKeySelectorExtension : MarkupExtension, IKeySelector {
        object IKeySelector.GetKey(object obj) {
            var column = obj as MasterDetailColumn;
            if(column == null)
                return obj;
            return column.Query.Name + column.Name;
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
