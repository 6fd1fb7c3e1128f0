// Stand-in for the module-injection selector wrapper contract (absent framework).
using System;
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public interface ISelectorWrapper<T> : IItemsControlWrapper<T> {
        object SelectedItem { get; set; }
        event EventHandler SelectionChanged;
    }
}
