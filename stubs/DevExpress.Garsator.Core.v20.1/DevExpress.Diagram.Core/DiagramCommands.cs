// Stand-in for the diagram core's command set (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramCommands {
        public ICommand StartDragTool { get; }
        public ICommand StartDragToolAlternate { get; }
        public ICommand UseTool { get; }
        public void RegisterHandlers(Action<DiagramCommands> arg0) { }
        /// <summary>
        /// Here the execute and canExecute delegates are discarded, unlike DevExpress, which binds
        /// them to the command.
        /// </summary>
        public void RegisterHandler(ICommand command, Action execute, Func<bool> canExecute) { }
    }
}
