// Stand-in for the scheduler's context menu type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ContextMenuType {
		AppointmentContextMenu,
		AppointmentDropContextMenu,
		CellContextMenu,
		TimeRulerContextMenu
	}
}
