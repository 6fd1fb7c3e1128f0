// Stand-in for the control suite's additional row control (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class AdditionalRowControl : RowControl {
		protected DetailExpandButtonContainer detailExpandButtonContainer;
		public AdditionalRowControl(RowData rowData) : base(rowData) { }
		protected virtual bool AllowTreeIndentScrolling { get { return default; } }
		protected void AddPanelElement(FrameworkElement element, int index) { }
		protected void UpdateBottomLineMargin(FrameworkElement element, bool value) { }
		protected virtual void CreateDefaultContent() { }
		protected virtual void CreateTemplateContent() { }
		protected virtual void ClearElements() { }
		protected virtual void UpdateIsFocused() { }
		protected virtual void UpdateRowPosition() { }
		protected virtual void UpdateDetailExpandButton() { }
		protected virtual void UpdateRowStyleBase() { }
	}
}
