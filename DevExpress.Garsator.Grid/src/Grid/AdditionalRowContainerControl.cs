/*
 * Base class for additional grid rows. On construction, each instance is tagged with the row
 * handle that its subclass reports.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Automation;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Data;

namespace DevExpress.Garsator.Grid {
	public abstract class AdditionalRowContainerControl : AdditionalRowContainerControlBase {
		protected AdditionalRowContainerControl() {
			ControlExtensions.SetDefaultStyleKey(this, typeof(AdditionalRowContainerControl));
			// RowHandle is virtual, so the subclass override supplies the value here, even before
			// the subclass constructor body runs.
			DataViewBase.SetRowHandle(this, new DevExpress.Garsator.Data.RowHandle(RowHandle));
		}
	}
}
