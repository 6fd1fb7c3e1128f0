// Stand-in for the scheduler's agenda view visual data (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AgendaViewVisualData : ListViewVisualDataBase {
		public AgendaViewVisualData(AgendaView view) { }
	}
}
