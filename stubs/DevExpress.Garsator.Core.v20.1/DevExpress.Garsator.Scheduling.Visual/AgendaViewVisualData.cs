// Stand-in for the scheduler's agenda view visual data, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class AgendaViewVisualData {
	}
}
