// Stand-in for the month groups panel's constructor, which the part's source lacks (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public partial class MonthGroupsPanel {
		public MonthGroupsPanel() : base(default, default) { }
	}
}
