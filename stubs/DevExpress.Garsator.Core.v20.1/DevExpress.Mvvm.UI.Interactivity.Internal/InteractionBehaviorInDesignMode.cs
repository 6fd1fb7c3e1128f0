// Stand-in for the MVVM helpers' behavior design-mode setting (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Interactivity.Internal {
    public enum InteractionBehaviorInDesignMode {
        Default,
        Never,
        Enabled,
        AsInRuntime,
        AsWell,
        AsWellAsNotInDesignMode
    }
}
