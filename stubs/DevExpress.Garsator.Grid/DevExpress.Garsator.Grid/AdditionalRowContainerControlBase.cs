// Stand-in for the control suite's additional row container base (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public abstract class AdditionalRowContainerControlBase : Control {
		protected internal virtual int RowHandle { get { return default; } }
	}
}
