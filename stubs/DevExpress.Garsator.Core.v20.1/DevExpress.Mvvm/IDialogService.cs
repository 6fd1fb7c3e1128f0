// Stand-in for the control suite's dialog service contract (absent framework).
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.FilteringUI;
using DevExpress.Garsator.Editors.ExpressionEditor;
using DevExpress.Garsator.Utils.Themes;
using DevExpress.Mvvm;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Mvvm {
    public interface IDialogService {
        UICommand ShowDialog(IEnumerable<UICommand> dialogCommands, string title, string documentType, object viewModel, object parameter, object parentViewModel);
    }
}
