// Stand-in for the control suite's popup selector wrapper (absent framework).
using System.Collections;
using System.Windows;
using System.Windows.Input;
namespace DevExpress.Garsator.Editors.Popups {
	public abstract class SelectorWrapper {
		/// <summary>
		/// The selector is dropped, so Selector stays null, unlike the suite's wrapper, which keeps
		/// it.
		/// </summary>
		protected SelectorWrapper(FrameworkElement selector) { }
		protected FrameworkElement Selector { get; }
		protected bool PostPopupValue { get; set; }
		public virtual object SelectedItem { get { return default; } }
		public virtual void SyncWithOwnerEdit(bool syncDataSource) { }
		public virtual void SyncValuesWithOwnerEdit(bool resetTotals) { }
		public virtual bool ProcessPreviewKeyDown(KeyEventArgs e) { return default; }
		public virtual bool ProcessKeyDown(KeyEventArgs e) { return default; }
		public virtual IEnumerable GetSelectedItems() { return default; }
		public virtual void SetupEditor() { }
		public virtual void NotifyMouseDown(object sender, MouseButtonEventArgs e) { }
		public virtual void NotifyMouseUp(object sender, MouseButtonEventArgs e) { }
		public virtual void ClearEditor() { }
		public static void SetSelectorWrapper(DependencyObject element, SelectorWrapper value) { }
	}
}
