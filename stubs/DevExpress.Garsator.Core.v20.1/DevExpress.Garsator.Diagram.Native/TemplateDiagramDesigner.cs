// Stand-in for the diagram's template designer (absent framework).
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
    public static class TemplateDiagramDesigner {
        /// <summary>
        /// Returns null here instead of the library's input element.
        /// </summary>
        public static IInputElement CreateEditBindingInputElement(IDiagramItem item, Action<IDiagramItem> showBindingEditor) { return default; }
    }
}
