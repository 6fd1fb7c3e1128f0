// Stand-in for the control suite's dialog service helper methods (absent framework).
using System.Collections.Generic;

namespace DevExpress.Mvvm {
    public static class DialogServiceExtensions {
        public static MessageResult ShowDialog(this IDialogService service, MessageButton dialogButtons, string title, object viewModel) { return default; }
        public static UICommand ShowDialog(this IDialogService service, IEnumerable<UICommand> dialogCommands, string title, object viewModel) { return default; }
    }
}
