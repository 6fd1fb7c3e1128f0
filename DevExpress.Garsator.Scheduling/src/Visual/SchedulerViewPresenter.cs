/*
 * Shows at most one scheduler view at a time, choosing the element from the attached
 * SchedulerControl's active view type and its actual group type. Each element comes from a
 * DataTemplate property. It is loaded on first use and cached in a field. Once added to Children
 * it stays there and is switched off and on through Visibility. Update makes the choice: it runs
 * when a template property changes, when the attached scheduler changes, when that scheduler's
 * ActiveView or ActualGroupType changes, and when the active TimelineView's mode changes.
 * Measuring and arranging only touch the first visible child, and Update collapses the shown child
 * before showing another.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class SchedulerViewPresenter : Panel {
		#region Properties
		#region DayViewGroupByNoneTemplate
		public static readonly DependencyProperty DayViewGroupByNoneTemplateProperty;
		public DataTemplate DayViewGroupByNoneTemplate {
			get { return (DataTemplate)GetValue(DayViewGroupByNoneTemplateProperty); }
			set { SetValue(DayViewGroupByNoneTemplateProperty, value); }
		}
		#endregion
		#region DayViewGroupByResourceTemplate
		public static readonly DependencyProperty DayViewGroupByResourceTemplateProperty;
		public DataTemplate DayViewGroupByResourceTemplate {
			get { return (DataTemplate)GetValue(DayViewGroupByResourceTemplateProperty); }
			set { SetValue(DayViewGroupByResourceTemplateProperty, value); }
		}
		#endregion
		#region DayViewGroupByDateTemplate
		public static readonly DependencyProperty DayViewGroupByDateTemplateProperty;
		public DataTemplate DayViewGroupByDateTemplate {
			get { return (DataTemplate)GetValue(DayViewGroupByDateTemplateProperty); }
			set { SetValue(DayViewGroupByDateTemplateProperty, value); }
		}
		#endregion
		#region MonthViewGroupByNoneTemplate
		public static readonly DependencyProperty MonthViewGroupByNoneTemplateProperty;
		public DataTemplate MonthViewGroupByNoneTemplate {
			get { return (DataTemplate)GetValue(MonthViewGroupByNoneTemplateProperty); }
			set { SetValue(MonthViewGroupByNoneTemplateProperty, value); }
		}
		#endregion
		#region MonthViewGroupByResourceTemplate
		public static readonly DependencyProperty MonthViewGroupByResourceTemplateProperty;
		public DataTemplate MonthViewGroupByResourceTemplate {
			get { return (DataTemplate)GetValue(MonthViewGroupByResourceTemplateProperty); }
			set { SetValue(MonthViewGroupByResourceTemplateProperty, value); }
		}
		#endregion
		#region MonthViewGroupByDateTemplate
		public static readonly DependencyProperty MonthViewGroupByDateTemplateProperty;
		public DataTemplate MonthViewGroupByDateTemplate {
			get { return (DataTemplate)GetValue(MonthViewGroupByDateTemplateProperty); }
			set { SetValue(MonthViewGroupByDateTemplateProperty, value); }
		}
		#endregion
		#region OneMonthViewGroupByNoneTemplate
		public static readonly DependencyProperty OneMonthViewGroupByNoneTemplateProperty;
		public DataTemplate OneMonthViewGroupByNoneTemplate {
			get { return (DataTemplate)GetValue(OneMonthViewGroupByNoneTemplateProperty); }
			set { SetValue(OneMonthViewGroupByNoneTemplateProperty, value); }
		}
		#endregion
		#region OneMonthViewGroupByResourceTemplate
		public static readonly DependencyProperty OneMonthViewGroupByResourceTemplateProperty;
		public DataTemplate OneMonthViewGroupByResourceTemplate {
			get { return (DataTemplate)GetValue(OneMonthViewGroupByResourceTemplateProperty); }
			set { SetValue(OneMonthViewGroupByResourceTemplateProperty, value); }
		}
		#endregion
		#region OneMonthViewGroupByDateTemplate
		public static readonly DependencyProperty OneMonthViewGroupByDateTemplateProperty;
		public DataTemplate OneMonthViewGroupByDateTemplate {
			get { return (DataTemplate)GetValue(OneMonthViewGroupByDateTemplateProperty); }
			set { SetValue(OneMonthViewGroupByDateTemplateProperty, value); }
		}
		#endregion
		#region TimelineViewTemplateProperty
		/// <summary>
		/// Used for a TimelineView only while its ViewMode is Day; any other timeline mode uses
		/// ScheduleViewTemplate.
		/// </summary>
		public static readonly DependencyProperty TimelineViewTemplateProperty;
		public DataTemplate TimelineViewTemplate {
			get { return (DataTemplate)GetValue(TimelineViewTemplateProperty); }
			set { SetValue(TimelineViewTemplateProperty, value); }
		}
		#endregion
		#region ScheduleViewTemplateProperty
		public static readonly DependencyProperty ScheduleViewTemplateProperty;
		public DataTemplate ScheduleViewTemplate {
			get { return (DataTemplate)GetValue(ScheduleViewTemplateProperty); }
			set { SetValue(ScheduleViewTemplateProperty, value); }
		}
		#endregion
		#region AgendaViewTemplateProperty
		public static readonly DependencyProperty AgendaViewTemplateProperty;
		public DataTemplate AgendaViewTemplate {
			get { return (DataTemplate)GetValue(AgendaViewTemplateProperty); }
			set { SetValue(AgendaViewTemplateProperty, value); }
		}
		#endregion
		#region ListViewTemplateProperty
		public static readonly DependencyProperty ListViewTemplateProperty;
		public DataTemplate ListViewTemplate {
			get { return (DataTemplate)GetValue(ListViewTemplateProperty); }
			set { SetValue(ListViewTemplateProperty, value); }
		}
		#endregion
		#endregion
		/// <summary>
		/// Element caches, one per view and grouping slot, filled lazily by GetViewCore. Two
		/// grouping slots of one view can hold the same element when their templates are the same
		/// object. Nothing in this class resets them, so an element, once loaded, is reused for its
		/// slot.
		/// </summary>
		FrameworkElement dayViewGroupByNone;
		FrameworkElement dayViewGroupByResource;
		FrameworkElement dayViewGroupByDate;
		FrameworkElement monthViewGroupByNone;
		FrameworkElement monthViewGroupByResource;
		FrameworkElement monthViewGroupByDate;
		FrameworkElement oneMonthViewGroupByNone;
		FrameworkElement oneMonthViewGroupByResource;
		FrameworkElement oneMonthViewGroupByDate;
		FrameworkElement timelineView;
		FrameworkElement scheduleView;
		FrameworkElement agendaView;
		FrameworkElement listView;
		/// <summary>
		/// Registers each template property with a null default and a change callback that reruns
		/// Update, so assigning a template can change the shown view at once if a scheduler is
		/// attached.
		/// </summary>
		static SchedulerViewPresenter() {
			DependencyPropertyRegistrator<SchedulerViewPresenter>.New()
				.Register(owner => owner.DayViewGroupByNoneTemplate, out DayViewGroupByNoneTemplateProperty, null, x => x.Update())
				.Register(owner => owner.DayViewGroupByResourceTemplate, out DayViewGroupByResourceTemplateProperty, null, x => x.Update())
				.Register(owner => owner.DayViewGroupByDateTemplate, out DayViewGroupByDateTemplateProperty, null, x => x.Update())
				.Register(owner => owner.MonthViewGroupByNoneTemplate, out MonthViewGroupByNoneTemplateProperty, null, x => x.Update())
				.Register(owner => owner.MonthViewGroupByResourceTemplate, out MonthViewGroupByResourceTemplateProperty, null, x => x.Update())
				.Register(owner => owner.MonthViewGroupByDateTemplate, out MonthViewGroupByDateTemplateProperty, null, x => x.Update())
				.Register(owner => owner.OneMonthViewGroupByNoneTemplate, out OneMonthViewGroupByNoneTemplateProperty, null, x => x.Update())
				.Register(owner => owner.OneMonthViewGroupByResourceTemplate, out OneMonthViewGroupByResourceTemplateProperty, null, x => x.Update())
				.Register(owner => owner.OneMonthViewGroupByDateTemplate, out OneMonthViewGroupByDateTemplateProperty, null, x => x.Update())
				.Register(owner => owner.TimelineViewTemplate, out TimelineViewTemplateProperty, null, x => x.Update())
				.Register(owner => owner.ScheduleViewTemplate, out ScheduleViewTemplateProperty, null, x => x.Update())
				.Register(owner => owner.AgendaViewTemplate, out AgendaViewTemplateProperty, null, x => x.Update())
				.Register(owner => owner.ListViewTemplate, out ListViewTemplateProperty, null, x => x.Update())
				;
		}
		/// <summary>
		/// Maps the active view to its element. The type checks run in order and the first match
		/// wins. A view of none of these types throws InvalidOperationException.
		/// </summary>
		FrameworkElement GetView(ViewBase view, SchedulerGroupType groupType) {
			if(view is DayViewBase)
				return GetDayView(groupType);
			else if(view is MonthView)
				return GetMonthView(groupType);
			else if(view is TimelineView) {
				// For a TimelineView the mode, not the grouping, picks the template: Day gets the
				// timeline template and every other mode gets the schedule template.
				if(((TimelineView)view).ViewMode != Internal.TimelineViewMode.Day)
					return GetScheduleView(groupType);
				return GetTimelineView(groupType);
			}
			else if(view is AgendaView)
				return GetAgendaView(groupType);
			else if(view is ListView)
				return GetListView(groupType);
			else if(view is Internal.OneMonthView)
				return GetOneMonthView(groupType);
			else throw new InvalidOperationException();
		}
		/// <summary>
		/// Returns null unless all three day templates are set, so a partly configured presenter
		/// shows nothing for a day view. The requested grouping's slot and template go first to
		/// GetViewCore and the other two follow, so a shared template can fill them as well.
		/// </summary>
		FrameworkElement GetDayView(SchedulerGroupType groupType) {
			if(DayViewGroupByNoneTemplate == null || DayViewGroupByResourceTemplate == null || DayViewGroupByDateTemplate == null)
				return null;
			switch(groupType) {
				case SchedulerGroupType.None:
					return GetViewCore(ref dayViewGroupByNone, ref dayViewGroupByResource, ref dayViewGroupByDate, DayViewGroupByNoneTemplate, DayViewGroupByResourceTemplate, DayViewGroupByDateTemplate);
				case SchedulerGroupType.Resource:
					return GetViewCore(ref dayViewGroupByResource, ref dayViewGroupByNone, ref dayViewGroupByDate, DayViewGroupByResourceTemplate, DayViewGroupByNoneTemplate, DayViewGroupByDateTemplate);
				case SchedulerGroupType.Date:
					return GetViewCore(ref dayViewGroupByDate, ref dayViewGroupByNone, ref dayViewGroupByResource, DayViewGroupByDateTemplate, DayViewGroupByNoneTemplate, DayViewGroupByResourceTemplate);
			}
			// Reached only for a group type other than None, Resource and Date.
			throw new InvalidOperationException();
		}
		/// <summary>
		/// Same scheme as GetDayView, applied to the month templates and caches.
		/// </summary>
		FrameworkElement GetMonthView(SchedulerGroupType groupType) {
			if(MonthViewGroupByNoneTemplate == null || MonthViewGroupByResourceTemplate == null || MonthViewGroupByDateTemplate == null)
				return null;
			switch(groupType) {
				case SchedulerGroupType.None:
					return GetViewCore(ref monthViewGroupByNone, ref monthViewGroupByResource, ref monthViewGroupByDate, MonthViewGroupByNoneTemplate, MonthViewGroupByResourceTemplate, MonthViewGroupByDateTemplate);
				case SchedulerGroupType.Resource:
					return GetViewCore(ref monthViewGroupByResource, ref monthViewGroupByNone, ref monthViewGroupByDate, MonthViewGroupByResourceTemplate, MonthViewGroupByNoneTemplate, MonthViewGroupByDateTemplate);
				case SchedulerGroupType.Date:
					return GetViewCore(ref monthViewGroupByDate, ref monthViewGroupByNone, ref monthViewGroupByResource, MonthViewGroupByDateTemplate, MonthViewGroupByNoneTemplate, MonthViewGroupByResourceTemplate);
			}
			throw new InvalidOperationException();
		}
		/// <summary>
		/// Same scheme as GetDayView, applied to the one-month templates and caches.
		/// </summary>
		FrameworkElement GetOneMonthView(SchedulerGroupType groupType) {
			if(OneMonthViewGroupByNoneTemplate == null || OneMonthViewGroupByResourceTemplate == null || OneMonthViewGroupByDateTemplate == null)
				return null;
			switch(groupType) {
			case SchedulerGroupType.None:
				return GetViewCore(ref oneMonthViewGroupByNone, ref oneMonthViewGroupByResource, ref oneMonthViewGroupByDate, OneMonthViewGroupByNoneTemplate, OneMonthViewGroupByResourceTemplate, OneMonthViewGroupByDateTemplate);
			case SchedulerGroupType.Resource:
				return GetViewCore(ref oneMonthViewGroupByResource, ref oneMonthViewGroupByNone, ref oneMonthViewGroupByDate, OneMonthViewGroupByResourceTemplate, OneMonthViewGroupByNoneTemplate, OneMonthViewGroupByDateTemplate);
			case SchedulerGroupType.Date:
				return GetViewCore(ref oneMonthViewGroupByDate, ref oneMonthViewGroupByNone, ref oneMonthViewGroupByResource, OneMonthViewGroupByDateTemplate, OneMonthViewGroupByNoneTemplate, OneMonthViewGroupByResourceTemplate);
			}
			throw new InvalidOperationException();
		}
		/// <summary>
		/// The single-template getters ignore groupType: one element serves every grouping, and a
		/// null template yields null.
		/// </summary>
		FrameworkElement GetTimelineView(SchedulerGroupType groupType) {
			return GetViewCore(ref timelineView, TimelineViewTemplate);
		}
		FrameworkElement GetScheduleView(SchedulerGroupType groupType) {
			return GetViewCore(ref scheduleView, ScheduleViewTemplate);
		}
		FrameworkElement GetAgendaView(SchedulerGroupType groupType) {
			return GetViewCore(ref agendaView, AgendaViewTemplate);
		}
		FrameworkElement GetListView(SchedulerGroupType groupType) {
			return GetViewCore(ref listView, ListViewTemplate);
		}
		/// <summary>
		/// Loads the template into the given cache field on first call and returns the cached
		/// element afterwards. With a null template it returns null and leaves the cache untouched.
		/// </summary>
		FrameworkElement GetViewCore(ref FrameworkElement view, DataTemplate template) {
			if(template == null)
				return null;
			return view ?? (view = (FrameworkElement)template.LoadContent());
		}
		/// <summary>
		/// Returns the cached element for the requested slot, or loads template1 into it. Any other
		/// slot whose template is the same object (compared with ==) gets the same element. For
		/// example, when the None and Resource templates are one template, asking for None fills
		/// both fields. A later switch to Resource then returns that element, and Update only
		/// refreshes its DataContext. Callers have already checked that template1 is not null.
		/// </summary>
		FrameworkElement GetViewCore(ref FrameworkElement view1, ref FrameworkElement view2, ref FrameworkElement view3, DataTemplate template1, DataTemplate template2, DataTemplate template3) {
			if(view1 != null) return view1;
			view1 = (FrameworkElement)template1.LoadContent();
			if(template1 == template2) view2 = view1;
			if(template1 == template3) view3 = view1;
			return view1;
		}
		#region OnPropertyChanged
		/// <summary>
		/// Reacts to the Scheduler value on this element changing. Handlers move from the old
		/// scheduler, and from its TimelineView if that is the active view, to the new scheduler
		/// and its active TimelineView. This keeps them from staying attached to the old scheduler.
		/// Then the view is chosen again.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(e.Property == SchedulerControl.SchedulerProperty) {
				if(e.OldValue != null)
					((SchedulerControl)e.OldValue).DependencyPropertyChanged -= OnSchedulerViewPresenterDependencyPropertyChanged;
				if(e.OldValue != null && ((SchedulerControl)e.OldValue).ActiveView is TimelineView)
					((TimelineView)((SchedulerControl)e.OldValue).ActiveView).ViewModeChanged -= TimelineViewModeChanged;
				if(e.NewValue != null)
					((SchedulerControl)e.NewValue).DependencyPropertyChanged += OnSchedulerViewPresenterDependencyPropertyChanged;
				if(e.NewValue != null && ((SchedulerControl)e.NewValue).ActiveView is TimelineView)
					((TimelineView)((SchedulerControl)e.NewValue).ActiveView).ViewModeChanged += TimelineViewModeChanged;
				Update();
			}
		}
		/// <summary>
		/// Only ActiveView and ActualGroupType matter here. When the active view changes, the
		/// ViewModeChanged handler moves from the outgoing TimelineView to the incoming one, so
		/// only the active timeline's mode switches trigger Update.
		/// </summary>
		void OnSchedulerViewPresenterDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if(e.Property == SchedulerControl.ActualGroupTypeProperty || e.Property == SchedulerControl.ActiveViewProperty) {
				if(e.Property == SchedulerControl.ActiveViewProperty) {
					if(e.OldValue is TimelineView)
					  ((TimelineView)e.OldValue).ViewModeChanged -= TimelineViewModeChanged;
					if(e.NewValue is TimelineView)
						((TimelineView)e.NewValue).ViewModeChanged += TimelineViewModeChanged;
				}
				Update();
			}
		}
		/// <summary>
		/// A timeline mode switch can move between the timeline and schedule templates, so the view
		/// is chosen again.
		/// </summary>
		void TimelineViewModeChanged(object sender, EventArgs e) {
			Update();
		}
		/// <summary>
		/// Does nothing until a scheduler is attached. The shown element is found as the first
		/// visible child; with no active view it is collapsed. If the chosen element is the one
		/// already shown, only its DataContext is refreshed to the view. Otherwise the old one is
		/// collapsed, and the new one gets the view as DataContext and is either added on first use
		/// or made visible again. When GetView returns null, for example because a template is
		/// missing, no element is left visible.
		/// </summary>
		void Update() {
			SchedulerControl scheduler = SchedulerControl.GetScheduler(this);
			if(scheduler == null) return;
			ViewBase view = scheduler.ActiveView;
			FrameworkElement oldView = Children.OfType<FrameworkElement>().FirstOrDefault(x => x.Visibility == Visibility.Visible); 
			if(view == null) {
				if(oldView != null) oldView.Visibility = Visibility.Collapsed;
				return;
			}
			var groupType = scheduler.ActualGroupType;
			FrameworkElement newView = GetView(view, groupType);
			if(oldView == newView) {
				if(newView != null) newView.DataContext = view;
			}
			else {
				if(oldView != null) oldView.Visibility = Visibility.Collapsed;
				if(newView != null) {
					newView.DataContext = view;
					if(!Children.Contains(newView))
						Children.Add(newView);
					else
						newView.Visibility = Visibility.Visible;
				}
			}
		}
		#endregion
		/// <summary>
		/// Sizes the panel to the visible child's desired size, or to zero when no child is
		/// visible.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			FrameworkElement view = Children.OfType<FrameworkElement>().FirstOrDefault(x => x.Visibility == Visibility.Visible);
			if(view != null) {
				view.Measure(availableSize);
				return view.DesiredSize;
			}
			return new Size();
		}
		/// <summary>
		/// Gives the visible child the whole final size; collapsed children are not arranged.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			FrameworkElement view = Children.OfType<FrameworkElement>().FirstOrDefault(x => x.Visibility == Visibility.Visible);
			if(view != null)
				view.Arrange(new Rect(finalSize));
			return finalSize;
		}
	}
}
