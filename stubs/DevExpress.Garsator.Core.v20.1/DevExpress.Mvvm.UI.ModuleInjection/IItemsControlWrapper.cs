// Stand-in for the module-injection items-control wrapper contract (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.ModuleInjection {
    public interface IItemsControlWrapper<T> : ITargetWrapper<T> {
        object ItemsSource { get; set; }
        DataTemplate ItemTemplate { get; set; }
        DataTemplateSelector ItemTemplateSelector { get; set; }
    }
}
