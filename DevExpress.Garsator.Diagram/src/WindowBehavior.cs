/*
 * Holds one shared AttachedFormBehavior for Control, Window and CancelEventHandler, built once
 * from DiagramDesignerUtils.WindowTraits when the class is initialized.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Diagram.Native;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Diagram {
    static class WindowBehavior {
        public static readonly AttachedFormBehavior<Control, Window, CancelEventHandler> Behavior = new AttachedFormBehavior<Control, Window, CancelEventHandler>(DiagramDesignerUtils.WindowTraits);
    }
}
