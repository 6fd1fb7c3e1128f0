// Stand-in for the control suite's editor settings base (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Settings {
    public abstract class BaseEditSettings : DependencyObject {
    }
}
