/*
 * Header content orientation, where Default is 0 and Horizontal and Vertical are explicit choices.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using DevExpress.Garsator.Layout;

namespace DevExpress.Garsator.Scheduling.Visual {
    public enum HeaderContentOrientation {
        Default,
        Horizontal,
        Vertical
    }
}
