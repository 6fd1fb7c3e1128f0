// Stand-in for the control suite's editor helper (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Helpers {
    public static class BaseEditHelper {
        public static void SetTextDecorations(DependencyObject d, TextDecorationCollection value) { }
    }
}
