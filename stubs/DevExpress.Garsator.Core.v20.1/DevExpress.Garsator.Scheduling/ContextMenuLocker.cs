// Stand-in for the scheduler's context menu lock (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ContextMenuLocker {
		public ContextMenuType[] AllowedContextMenuTypes { get; set; }
		public void Lock() { }
		public void Unlock() { }
		public bool CheckLockMenu(ContextMenuType menuType) { return default; }
	}
}
