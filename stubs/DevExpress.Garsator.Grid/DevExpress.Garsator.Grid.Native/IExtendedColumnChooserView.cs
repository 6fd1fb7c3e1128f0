// Stand-in for the control suite's column chooser view contract (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public interface IExtendedColumnChooserView {
		DevExpress.Garsator.Core.IDragElement CreateDragElement(BaseGridHeader columnHeader, Point offset);
	}
}
