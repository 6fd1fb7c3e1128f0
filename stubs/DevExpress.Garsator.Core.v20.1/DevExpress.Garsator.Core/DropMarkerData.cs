// Stand-in for the control suite's drop marker description (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
	public class DropMarkerData {
		public DropPosition Position { get; set; }
		public Orientation Orientation { get; set; }
		public Thickness Padding { get; set; }
	}
}
