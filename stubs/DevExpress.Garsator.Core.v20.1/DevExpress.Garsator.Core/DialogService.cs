// Stand-in for the control suite's dialog service (absent framework).
namespace DevExpress.Garsator.Core {
    public class DialogService : System.Windows.DependencyObject {
        protected virtual void OnAttached() { }
        public System.Windows.FrameworkElement AssociatedObject { get; set; }
        public System.Windows.WindowStartupLocation DialogWindowStartupLocation { get; set; }
        public System.Windows.DataTemplate ViewTemplate { get; set; }
        protected object CreateAndInitializeView(string documentType, object viewModel, object parameter, object parentViewModel, object parentViewInjectionService) { return default; }
        /// <summary>
        /// Shows no dialog here and returns null instead of the chosen command.
        /// </summary>
        protected DevExpress.Mvvm.UICommand ShowDialog(System.Collections.Generic.IEnumerable<DevExpress.Mvvm.UICommand> dialogCommands, string title, object dialog) { return default; }
    }
}
