/*
 * Base control for scheduler views that keeps its own list of logical children beside WPF's and
 * reports every dependency property change through an event. Children are added and removed
 * through the Core methods, which update the list and the framework's logical tree together. The
 * hiding AddLogicalChild and RemoveLogicalChild throw to block the other path. LogicalChildren
 * enumerates both the base children and this list. Components reach the same methods and the
 * Initialized event through ISchedulerComponentOwner.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Internal;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerControlBase : Control, ISchedulerComponentOwner, INotifyDependencyPropertyChanged {
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		List<DependencyObject> logicalChildren = new List<DependencyObject>();
		protected SchedulerControlBase() {
		}
		protected override IEnumerator LogicalChildren {
			get { return new MergedEnumerator(base.LogicalChildren, logicalChildren.GetEnumerator()); }
		}
		protected void AddLogicalChildCore(DependencyObject child) {
			logicalChildren.Add(child);
			base.AddLogicalChild(child);
		}
		protected void RemoveLogicalChildCore(DependencyObject child) {
			logicalChildren.Remove(child);
			base.RemoveLogicalChild(child);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected new void AddLogicalChild(object child) {
			throw new System.InvalidOperationException("Use the AddLogicalChildCore method instead.");
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected new void RemoveLogicalChild(object child) {
			throw new System.InvalidOperationException("Use the RemoveLogicalChildCore method instead.");
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			// Raised after base handling, so subscribers observe the property already updated.
			if(DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
		}
#region ISchedulerComponentOwner
		void ISchedulerComponentOwner.AddLogicalChild(DependencyObject child) {
			AddLogicalChildCore(child);
		}
		void ISchedulerComponentOwner.RemoveLogicalChild(DependencyObject child) {
			RemoveLogicalChildCore(child);
		}
		bool ISchedulerComponentOwner.IsInitialized {
			get { return IsInitialized; }
		}
		event System.EventHandler ISchedulerComponentOwner.Initialized {
			add { base.Initialized += value; }
			remove { base.Initialized -= value; }
		}
#endregion
	}
}
