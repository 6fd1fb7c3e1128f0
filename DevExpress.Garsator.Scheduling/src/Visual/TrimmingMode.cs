/*
 * Two trimming modes: None, which is 0 and so the default, and Opacity.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors.Flyout;
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Visual {
    public enum TrimmingMode {
        None,
        Opacity
    }
}
