/*
 * Attaches to a dock layout manager and sets two options on it: floating windows are closed when
 * the manager unloads, and floating panels are shown as adorners inside the host window. The
 * behavior is also active in the designer.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Editors;
using DevExpress.Utils;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Printing.Core;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.PropertyGrid;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;

namespace DevExpress.Garsator.Diagram.Native {
	public class CloseFloatWindowsBehavior : Behavior<DockLayoutManager> {
		public CloseFloatWindowsBehavior() : base() {
			InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWell);
		}
		protected override void OnAttached() {
			base.OnAttached();
			var manager = AssociatedObject;
			// AssociatedObject is checked before use, and nothing is restored on detach, so the
			// two settings stay on the manager after the behavior is removed.
			if(manager != null) {
				manager.CloseFloatWindowsOnManagerUnloading = true;
				manager.FloatingMode = FloatingMode.Adorner;
			}
		}
	}
}
