// Stand-in for the scheduler's report template (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ReportTemplate {
	}
}
