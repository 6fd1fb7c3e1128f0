// Stand-in for the control suite's tree list control (absent framework).
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Garsator.Grid {
    public class TreeListControl : DataControlBase {
        public TreeListView View { get; set; }
        public new IList<TreeListColumn> Columns { get; }
        public bool DesignTimeShowSampleData { get; set; }
        protected virtual DataViewBase CreateDefaultView() {
            return default;
        }
        protected virtual void ApplyNewView() {
        }
        protected virtual void OnLoaded(object sender, RoutedEventArgs e) {
        }
        public void BeginDataUpdate() {
        }
        public void EndDataUpdate() {
        }
        public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListSelectionChangedEventArgs> SelectionChanged;
        /// <summary>
        /// Returns null here, while the library's control returns the handles of the selected rows.
        /// </summary>
        public int[] GetSelectedRowHandles() {
            return default;
        }
    }
}
