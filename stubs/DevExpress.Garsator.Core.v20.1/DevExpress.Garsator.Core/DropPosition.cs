// Stand-in for the control suite's drop position (absent framework).
namespace DevExpress.Garsator.Core {
	public enum DropPosition { After, Append, Before, Inside }
}
