// Stand-in for the control suite's toolbar (absent framework).
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;
namespace DevExpress.Garsator.Bars {
    [ContentProperty("Items")]
    public class ToolBarControl : Control {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
    }
}
