/*
 * Keeps a DXTabControl's selected tab in step with SelectedFilterModel on the
 * ExcelStyleFilterModel in its DataContext. The model flows to the tab through a one-way binding,
 * and user tab changes flow back through the SelectionChanged handler, which maps the new tab
 * index into FilterModels.
 */
#region using directives
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows;
using System.Windows.Data;
using DevExpress.Garsator.Core.Native;
#endregion
namespace DevExpress.Garsator.Core.FilteringUI.Native {
    public class ExcelStyleTabControlBehavior : Behavior<DXTabControl> {
        protected override void OnAttached() {
            base.OnAttached();
            // The binding is one-way, so tab clicks never write through it; the handler below
            // writes them back instead.
            BindingOperations.SetBinding(AssociatedObject, DXTabControl.SelectedItemProperty, new Binding("SelectedFilterModel") { Mode = BindingMode.OneWay });
            AssociatedObject.SelectionChanged += AssociatedObject_SelectionChanged;
        }

        private void AssociatedObject_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
            // A change with no previous selection, such as the first selection, is ignored and
            // does not write to the model.
            if(e.OldSelectedItem == null) {
                return;
            }
            ExcelStyleFilterModel viewModel = AssociatedObject.DataContext as ExcelStyleFilterModel;
            // With no model or no selected tab, falls back to the tab at index 0.
            if(viewModel?.SelectedFilterModel == null || e.NewSelectedIndex == -1) {
                AssociatedObject.SelectedIndex = 0;
                return;
            }
            // This relies on FilterModels being in the same order as the tabs.
            viewModel.SelectedFilterModel = viewModel.FilterModels[e.NewSelectedIndex];
        }

        protected override void OnDetaching() {
            AssociatedObject.SelectionChanged -= AssociatedObject_SelectionChanged;
            base.OnDetaching();
        }
    }
}
