// Stand-in for the control suite's time format info (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeFormatInfo {
	}
}
