/*
 * Declares a header control with no members of its own; everything comes from its generic Control
 * base.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Utils;
using DevExpress.Garsator.CodedUIWrapper;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.Gantt {
	public class GanttHeaderControl : Control<GanttHeaderControl> {
	}
}
