// Stand-in for the MVVM helpers' interaction helper (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Interactivity.Internal {
    public static class InteractionHelper {
        public static void SetBehaviorInDesignMode(DependencyObject obj, InteractionBehaviorInDesignMode value) { }
    }
}
