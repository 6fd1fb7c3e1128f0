// Stand-in for the diagram designer's utilities (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Garsator.Diagram.Native {
    public static class DiagramDesignerUtils {
        public static FormTraits<Control, Window, CancelEventHandler> WindowTraits { get; }
        /// <summary>
        /// Opens no dialog here, unlike the library's editor.
        /// </summary>
        public static void ShowBindingEditorDialog(DevExpress.Diagram.Core.IDiagramItem item) { }
    }
}
