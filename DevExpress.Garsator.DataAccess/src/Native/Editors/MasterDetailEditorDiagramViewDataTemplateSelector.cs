/*
 * Chooses TableTemplate for queries and ColumnTemplate for columns, and throws
 * NotSupportedException for any other item, so callers must only feed it those two types.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class MasterDetailEditorDiagramViewDataTemplateSelector : DataTemplateSelector {
        public DataTemplate TableTemplate { get; set; }
        public DataTemplate ColumnTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            if(item is MasterDetailQuery) {
                return TableTemplate;
            }
            if(item is MasterDetailColumn) {
                return ColumnTemplate;
            }
            throw new NotSupportedException();
        }
    }
}
