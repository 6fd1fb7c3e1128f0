// Stand-in for the scheduler's context menu kinds (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ContextMenuType {
		AppointmentContextMenu,
		AppointmentDropContextMenu,
		CellContextMenu,
		TimeRulerContextMenu
	}
}
