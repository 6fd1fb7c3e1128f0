/*
 * Shows or collapses itself depending on whether its TimeScale counts as visible to the current
 * view's timeline scale controller. It listens to the time scale's IsEnabledChanged and
 * ShowHeadersChanged, the controller's VisibleTimeScales collection changes and the timeline's
 * ViewModeChanged, and these changes lead to UpdateVisibility. Until a view with a
 * ScheduleViewTimeScaleController is set, Visibility is left unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Configurations;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm;
using System.Collections.Specialized;

namespace DevExpress.Garsator.Scheduling.Visual
{
	public class TimeScaleRulerControl : Control<TimeScaleRulerControl>
	{
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty TimeScaleProperty;
		public static readonly DependencyProperty VisibleRangeProperty;

		/// <summary>
		/// Controller of the view's timeline, cached when View changes; null when the view has no
		/// TimelineView or its controller is another type.
		/// </summary>
		ScheduleViewTimeScaleController scaleController;

		public DateTimeRange VisibleRange { get { return (DateTimeRange)GetValue(VisibleRangeProperty); } set { SetValue(VisibleRangeProperty, value);} }
		public ViewBase View { get { return (ViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public ITimeScale TimeScale { get { return (ITimeScale)GetValue(TimeScaleProperty); } set { SetValue(TimeScaleProperty, value); } }

		static TimeScaleRulerControl() {
			DependencyPropertyRegistrator<TimeScaleRulerControl>.New()
				.Register(x => x.TimeScale, out TimeScaleProperty, (ITimeScale)null, (d, o, n) => d.OnTimeScaleChanged(o, n))
				.Register(x => x.View, out ViewProperty, (ViewBase)null, (d, o, n) => d.OnViewChanged(o, n))
				.Register(x => x.VisibleRange, out VisibleRangeProperty, new DateTimeRange());
		}

		/// <summary>
		/// Moves both handlers from the old time scale to the new one, so only the current scale
		/// triggers updates, then recomputes visibility.
		/// </summary>
		private void OnTimeScaleChanged(ITimeScale o, ITimeScale n) {
			if(o != null) {
				o.IsEnabledChanged -= IsEnabledOrShowHeadersChanged;
				o.ShowHeadersChanged -= IsEnabledOrShowHeadersChanged;
			}
			if(n != null) {
				n.IsEnabledChanged += IsEnabledOrShowHeadersChanged;
				n.ShowHeadersChanged += IsEnabledOrShowHeadersChanged;
			}
			UpdateVisibility();
		}
		private void IsEnabledOrShowHeadersChanged(object sender, ValueChangedEventArgs<bool> e) {
			UpdateVisibility();
		}
		private void OnViewChanged(ViewBase oldView, ViewBase newView) {
			if (oldView != null) {
				// GetScaleController may return null here, so it is checked before
				// unsubscribing.
				var oldController = GetScaleController(oldView);
				if (oldController != null)
					oldController.VisibleTimeScales.CollectionChanged -= OnVisibleTimeScalesCollectionChanged;
				if (oldView.TimelineView != null)
					oldView.TimelineView.ViewModeChanged -= TimelineViewModeChanged;
			}
			if (newView != null) {
				// Only overwritten when a new view is set; when View becomes null, the previous
				// controller stays cached.
				scaleController = GetScaleController(newView);
				if (scaleController != null)
					scaleController.VisibleTimeScales.CollectionChanged += OnVisibleTimeScalesCollectionChanged;
				if (newView.TimelineView != null)
					newView.TimelineView.ViewModeChanged += TimelineViewModeChanged;
			}
			UpdateVisibility();
		}
		/// <summary>
		/// In TimeScales mode the collection handler is detached; in any other mode the controller
		/// is fetched again from View and the handler is attached to it.
		/// </summary>
		private void TimelineViewModeChanged(object sender, EventArgs e) {
			if (View.TimelineView.ViewMode == TimelineViewMode.TimeScales) {
				if (scaleController != null)
					scaleController.VisibleTimeScales.CollectionChanged -= OnVisibleTimeScalesCollectionChanged;
			} else {
				scaleController = GetScaleController(View);
				if (scaleController != null)
					scaleController.VisibleTimeScales.CollectionChanged += OnVisibleTimeScalesCollectionChanged;
			}
		}
		private void OnVisibleTimeScalesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			UpdateVisibility();
		}
		/// <summary>
		/// With no controller nothing changes; otherwise the control is Collapsed, taking no layout
		/// space, unless the controller reports TimeScale as visible.
		/// </summary>
		private void UpdateVisibility() {
			if(scaleController == null)
				return;
			Visibility = scaleController.GetIsTimeScaleVisible(TimeScale) ?
				Visibility.Visible : Visibility.Collapsed;
		}
		private ScheduleViewTimeScaleController GetScaleController(ViewBase view) {
			if(view == null || view.TimelineView == null)
				return null;
			return view.TimelineView.ScaleController as ScheduleViewTimeScaleController;
		}
	}
}
