// Stand-in for the scheduler's direction, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public enum Direction {
		Down,
		Left,
		Right,
		Up
	}
}
