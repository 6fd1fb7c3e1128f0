// Stand-in for the MVVM helper that runs an action on a service built from a template (absent framework).
using System;
using System.Windows;
namespace DevExpress.Mvvm.UI.Native {
    public static class AssignableServiceHelper2<TOwner, TService> {
        public static void DoServiceAction(TOwner owner, DataTemplate template, Action<TService> action) { }
    }
}
