// Stand-in for the scheduler's i selectable interval, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface ISelectableInterval {
	}
}
