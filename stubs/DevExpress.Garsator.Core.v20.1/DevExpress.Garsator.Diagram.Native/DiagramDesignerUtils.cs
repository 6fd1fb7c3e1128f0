// Stand-in for the diagram designer's utilities (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram.Native {
    public static class DiagramDesignerUtils {
        public static FormTraits<Control, Window, CancelEventHandler> WindowTraits { get; }
    }
}
