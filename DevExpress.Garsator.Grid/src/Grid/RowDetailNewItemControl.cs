/*
 * Hosts the new item row inside a detail row. The control follows its DataContext when that is a
 * DetailColumnsData and listens to its property changes. It rebuilds Content as a
 * RowNewItemControl over the view's NewItemRowData when the context or its View changes. A
 * DetailLevel change is copied into the row data when that data is an AdditionalRowData.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Native;

namespace DevExpress.Garsator.Grid {
    public class RowDetailNewItemControl : DetailRowControlBase {
        private DetailInfoWithContent.DetailColumnsData currentDataContext;
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            if(e.Property == FrameworkElement.DataContextProperty) {
                // Unhook the previous context first, so a replaced DataContext can no longer
                // rebuild Content or change levels through this control.
                if(currentDataContext != null) {
                    currentDataContext.PropertyChanged -= CurrentDataContext_PropertyChanged;
                }
                currentDataContext = e.NewValue as DetailInfoWithContent.DetailColumnsData;
                // A DataContext that is not a DetailColumnsData subscribes nothing and skips
                // UpdateTemplate, so the old Content stays in place.
                if(currentDataContext != null) {
                    currentDataContext.PropertyChanged += CurrentDataContext_PropertyChanged;
                    UpdateTemplate();
                }
            }
        }
        void CurrentDataContext_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if(e.PropertyName == "View") {
                UpdateTemplate();
                return;
            }
            if(e.PropertyName == "DetailLevel") {
                var tableView = currentDataContext.View as ITableView;
                if(tableView == null)
                    return;
                var rowData = tableView.NewItemRowData;
                // SetDetailLevel runs only when the levels differ. Row data at level 0 with the
                // context at level 1 gets SetDetailLevel(1); equal levels are left alone.
                if(rowData is AdditionalRowData && rowData.DetailLevel != currentDataContext.DetailLevel) {
                    ((AdditionalRowData)rowData).SetDetailLevel(currentDataContext.DetailLevel);
                }
            }
        }
        private void UpdateTemplate() {
            // With no context, or a view that is not an ITableView, Content is cleared to null.
            if(currentDataContext != null && currentDataContext.View is ITableView) {
                 var rowData = ((ITableView)currentDataContext.View).NewItemRowData;
                 Content = new RowNewItemControl(rowData);
                return;
            }
            Content = null;
        }
    }
}
