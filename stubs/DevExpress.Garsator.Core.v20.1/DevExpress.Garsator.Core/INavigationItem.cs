// Stand-in for the control suite's navigation item contract (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public interface INavigationItem {
        DataTemplate PeekFormTemplate { get; }
    }
}
