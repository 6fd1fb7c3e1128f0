// Stand-in for the control suite's grid header base (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BaseGridHeader : ContentControl {
		public BaseColumn DraggedColumn { get; set; }
		public BaseColumn BaseColumn { get; }
		public DataViewBase GridView { get; }
		protected DevExpress.Garsator.Core.Native.DragDropElementHelper DragDropHelper { get; }
		protected virtual DevExpress.Garsator.Core.Native.DragDropElementHelper CreateDragDropHelper() { return default; }
		protected virtual FrameworkElement GetDragDropTopVisual() { return default; }
		protected virtual DevExpress.Garsator.Core.IDragElement CreateDragElement(Point offset) { return default; }
		protected virtual void OnGridColumnChanged(BaseColumn oldValue) { }
		public static BaseColumn GetGridColumn(DependencyObject element) { return default; }
		public static DevExpress.Garsator.Grid.Native.IExtendedColumnChooserView GetExtendedColumnChooserView(DependencyObject element) { return default; }
	}
}
