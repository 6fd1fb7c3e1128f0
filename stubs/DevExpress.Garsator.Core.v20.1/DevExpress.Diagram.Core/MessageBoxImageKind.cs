// Stand-in for the diagram core's message box icon kind (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public enum MessageBoxImageKind {
        None = 0,
        Error = 16,
        Question = 32,
        Warning = 48,
        Information = 64
    }
}
