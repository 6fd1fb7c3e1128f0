// Stand-in for the control suite's bands panel base (absent framework).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BandsPanelBase : Panel {
		protected internal Dictionary<BandBase, FrameworkElement> BandsDictionary { get; }
		protected virtual FrameworkElement CreateBandElement(BandBase band) { return default; }
		protected virtual double GetBandWidth(BandBase band) { return default; }
		protected virtual double GetActualMergeHeight(BandBase band) { return default; }
		protected virtual double GetMergeHeight(BandBase band) { return default; }
	}
}
