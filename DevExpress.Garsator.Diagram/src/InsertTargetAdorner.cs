/*
 * Adorner control that adds no members to its generic Control base.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;

namespace DevExpress.Garsator.Diagram {
    public class InsertTargetAdorner : Control<InsertTargetAdorner> {
    }
}
