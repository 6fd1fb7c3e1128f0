// Stand-in for the control suite's current window service (absent framework).
using System.Windows;
namespace DevExpress.Mvvm.UI {
    public class CurrentWindowService {
        public Window ActualWindow { get; }
    }
}
