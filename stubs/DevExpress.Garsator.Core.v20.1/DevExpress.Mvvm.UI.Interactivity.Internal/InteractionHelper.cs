// Stand-in for the control suite's behavior design-mode helper (absent framework).
using System.Windows;
using System;
using System.Linq.Expressions;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Interactivity.Internal {
    public static class InteractionHelper {
        public static void SetBehaviorInDesignMode(DependencyObject d, InteractionBehaviorInDesignMode value) { }
    }
}
