/*
 * Regroups a filter editor's field list so that fields named like "Table.Column" appear under one
 * parent node per table. Fields without a dot stay as they are.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System.Linq;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Garsator.Core.FilteringUI;

    public class FilterStringEditorGroupFieldsByTableBehavior : Behavior<FilterEditorControl> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.QueryFields += OnQueryFields;
        }
        void OnQueryFields(object sender, QueryFieldsEventArgs e) {
            // The matches are copied into an array first, so they can be removed from e.Fields
            // without changing the sequence being enumerated. Grouping uses only the text before
            // the first dot. For example, "Orders.Id" and "Orders.Date" become children of a node
            // captioned "Orders" and keep their full field names. The table nodes are added after
            // the remaining fields.
            var fieldsWithTableFieldName = e.Fields.Where(x => x.FieldName.Contains(".")).ToArray();
            fieldsWithTableFieldName.ForEach(x => e.Fields.Remove(x));
            var fieldGroups = fieldsWithTableFieldName.GroupBy(x => x.FieldName.Split('.')[0]);
            fieldGroups.ForEach(x => {
                var tableNode = new FieldItem() { Caption = x.Key };
                foreach(var field in x) {
                    var child = new FieldItem() { FieldName = field.FieldName, Caption = field.Caption };
                    tableNode.Children.Add(child);
                }
                e.Fields.Add(tableNode);
            });
        }
        protected override void OnDetaching() {
            AssociatedObject.QueryFields -= OnQueryFields;
            base.OnDetaching();
        }
    }
}
