// Stand-in for the scheduler's item container data binder, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class ItemContainerDataBinder {
	}
}
