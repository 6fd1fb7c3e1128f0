// Stand-in for the control suite's column chooser row item (absent framework).
namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserColumn {
		public object Source { get; }
		public FixedStyle Fixed { get; }
	}
}
