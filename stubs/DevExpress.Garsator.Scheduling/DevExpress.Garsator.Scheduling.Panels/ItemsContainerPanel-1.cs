// Stand-in for the scheduler's generic items container panel (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class ItemsContainerPanel<TChild> : ItemsScrollPanelExtended<TChild>, IItemsContainerPanel where TChild : FrameworkElement {
		public bool AllowDifferentItemSize { get; set; }
		public double AutoSizeMaxViewport { get; set; }
		public double ScrollOffset { get; set; }
		public int ItemsCountInGroup { get; set; }
		public bool ShowGroupSeparators { get; set; }
		public double GroupSeparatorSize { get; set; }
		public DataTemplate GroupSeparatorTemplate { get; set; }
		protected void RecreateChildren() { }
		protected Rect CorrectRect(Rect rect) { return default; }
		protected bool NeedSeparatorAfterChild(int index) { return default; }
		protected internal virtual double GetDesiredItemMinSize(TChild child) { return default; }
	}
}
