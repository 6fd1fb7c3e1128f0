// Stand-in for the control suite's editor settings (absent framework).
using System.Windows;
using System;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Settings {
    public class BaseEditSettings : DependencyObject {
    }
}
