// Stand-in for the scheduler's component owner contract, which the part's sources lack (absent framework).
using System;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Internal {
	public interface ISchedulerComponentOwner {
		void AddLogicalChild(DependencyObject child);
		void RemoveLogicalChild(DependencyObject child);
		bool IsInitialized { get; }
		event EventHandler Initialized;
	}
}
