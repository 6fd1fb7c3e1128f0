// Stand-in for the control suite's holder of menu customization actions (absent framework).
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.Garsator.Bars;
namespace DevExpress.Garsator.Bars.Native {
    public class CustomizationActionsField {
        public CustomizationActionsField(DependencyObject owner, bool flag) { }
        public ObservableCollection<IControllerAction> Value { get; }
        public void Execute(DependencyObject context) { }
    }
}
