// Stand-in for the control suite's group footer summary item contract (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public interface IGroupFooterSummaryItem {
		string ShowInGroupColumnFooter { get; }
	}
}
