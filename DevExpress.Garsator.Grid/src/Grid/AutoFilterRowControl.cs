/*
 * Auto-filter row for a grid view. It is created by a factory that binds its visibility to the
 * view's ShowAutoFilterRow flag.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Automation;

namespace DevExpress.Garsator.Grid {
	public class AutoFilterRowControl : AdditionalRowContainerControl {
		#region static
		static AutoFilterRowControl() {
			Type ownerType = typeof(AutoFilterRowControl);
			// Makes the default style lookup use this type rather than the base type.
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
		}
		internal static AutoFilterRowControl CreateAutoFilterRowControl(DataViewBase view) {
			AutoFilterRowControl autoFilterRowControl = new AutoFilterRowControl();
			// False maps to Collapsed, so a hidden filter row takes up no layout space.
			Binding visibilityBinding = new Binding() { Source = view, Path = new PropertyPath("ShowAutoFilterRow"), Converter = new BooleanToVisibilityConverter() };
			autoFilterRowControl.SetBinding(VisibilityProperty, visibilityBinding);
			return autoFilterRowControl;
		}
		#endregion
		/// <summary>
		/// The base constructor reads this constant and stores it as the row's attached handle.
		/// </summary>
		protected internal override int RowHandle { get { return -2147483645; } }
		public AutoFilterRowControl() {
			Name = "PART_FilterRow";
		}
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new AutoFilterRowControlAutomationPeer(this);
		}
	}
}
