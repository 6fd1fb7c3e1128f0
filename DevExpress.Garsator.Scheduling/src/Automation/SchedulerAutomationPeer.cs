/*
 * Exposes the scheduler to UI Automation as a list that allows multiple selection and does not
 * require one. Its children come from the visible view control: appointment controls in the
 * all-day and main scroll viewers for scheduler-style views, and the first grid control for
 * list-style views. GetSelection filters those children for selected appointment peers. The peer
 * listens to scheduler property changes, ApplyChangesCompleted and the active view's property
 * changes, and moves the view subscription whenever ActiveView changes. Each of these feeds
 * RaiseStructureChanged, which folds bursts into one deferred cache reset and StructureChanged
 * event.
 */
using DevExpress.Data.Utils;
using DevExpress.Mvvm.UI;
using DevExpress.Garsator.Bars.Automation;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.Garsator.Scheduling.Visual;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Threading;

namespace DevExpress.Garsator.Scheduling.Automation
{
    public class SchedulerAutomationPeer : BaseNavigationAutomationPeer, ISelectionProvider
    {
        /// <summary>
        /// The weak handlers are kept in fields so the same Handler delegate can later be removed,
        /// as happens to viewDPChanged when the active view is replaced.
        /// </summary>
        WeakEventHandler<SchedulerAutomationPeer, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler> schedulerDPChanged;
        WeakEventHandler<SchedulerAutomationPeer, EventArgs, EventHandler> schedulerApplyChangesCompleted;
        WeakEventHandler<SchedulerAutomationPeer, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler> viewDPChanged;
        /// <summary>
        /// Non-null only while a structure-change callback is queued; RaiseStructureChanged uses it
        /// to drop repeat requests.
        /// </summary>
        DispatcherOperation raiseStructureOperation;

        public new SchedulerControl Owner { get { return (SchedulerControl)base.Owner; } }
        public bool CanSelectMultiple { get { return true; } }
        public bool IsSelectionRequired { get { return false; } }

        public SchedulerAutomationPeer(SchedulerControl owner) : base(owner)
        {
            schedulerDPChanged = new WeakEventHandler<SchedulerAutomationPeer, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler>(this,
                (x, sender, e) => x.OnSchedulerDependencyPropertyChanged(sender, e),
                (wh, o) => ((SchedulerControl)o).DependencyPropertyChanged -= wh.Handler,
                wh => new DependencyPropertyChangedEventHandler(wh.OnEvent));
            schedulerApplyChangesCompleted = new WeakEventHandler<SchedulerAutomationPeer, EventArgs, EventHandler>(this,
                (x, sender, e) => x.OnSchedulerApplyChangesCompleted(sender, e),
                (wh, o) => ((SchedulerControl)o).ApplyChangesCompleted -= wh.Handler,
                wh => new EventHandler(wh.OnEvent));
            viewDPChanged = new WeakEventHandler<SchedulerAutomationPeer, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler>(this,
                (x, sender, e) => x.OnViewDependencyPropertyChanged(sender, e),
                (wh, o) => ((ViewBase)o).DependencyPropertyChanged -= wh.Handler,
                wh => new DependencyPropertyChangedEventHandler(wh.OnEvent));
            Owner.DependencyPropertyChanged += schedulerDPChanged.Handler;
            Owner.ApplyChangesCompleted += schedulerApplyChangesCompleted.Handler;
            // ActiveView may still be null here. A view assigned later is subscribed through the
            // ActiveViewProperty branch of OnSchedulerDependencyPropertyChanged.
            if (Owner.ActiveView != null)
                Owner.ActiveView.DependencyPropertyChanged += viewDPChanged.Handler;
        }

        /// <summary>
        /// Rebuilds the children on every call, so each appointment gets a new
        /// AppointmentAutomationPeer. List-style views without a SchedulerViewBase always report an
        /// empty selection, even though their grid is a child.
        /// </summary>
        public IRawElementProviderSimple[] GetSelection()
        {
            if (Owner.ActiveView == null)
                return new IRawElementProviderSimple[0];
            if (Owner.ActiveView.SchedulerViewBase != null)
                return GetChildrenCore().OfType<AppointmentAutomationPeer>()
                    .Where(x => x.IsSelected)
                    .Select(x => ProviderFromPeer(x))
                    .ToArray();
            return new IRawElementProviderSimple[0];
        }

        public override object GetPattern(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.Selection)
                return this;
            return null;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.List;
        }

        protected override string GetLocalizedControlTypeCore()
        {
            return SchedulerLocalizer.GetString(SchedulerStringId.Caption_SchedulerControl);
        }

        protected override string GetNameCore()
        {
            // The lambda reads Owner.ActiveView when it is called, so it is only invoked inside
            // the null check below. The result is the view caption, ", ", and the visible interval
            // formatted by the given provider.
            Func<SchedulerStringId, IFormatProvider, string> getViewName = (id, provider) =>
                SchedulerLocalizer.GetString(id) + ", " + Owner.ActiveView.VisibleInterval.ToString(provider);
            string viewName = null;
            if (Owner.ActiveView != null)
            {
                // Day, week, work-week, month and timeline views format the interval with time of
                // day; agenda and list views use dates only. Any other type leaves viewName null,
                // and the name is just the control-type caption.
                switch (Owner.ActiveView.Type)
                {
                    case ViewType.DayView:
                        viewName = getViewName(SchedulerStringId.Caption_DayView, new DateTimeRangeFormatProviderWithTimeOfDay());
                        break;
                    case ViewType.WeekView:
                        viewName = getViewName(SchedulerStringId.Caption_WeekView, new DateTimeRangeFormatProviderWithTimeOfDay());
                        break;
                    case ViewType.WorkWeekView:
                        viewName = getViewName(SchedulerStringId.Caption_WorkWeekView, new DateTimeRangeFormatProviderWithTimeOfDay());
                        break;
                    case ViewType.MonthView:
                        viewName = getViewName(SchedulerStringId.Caption_MonthView, new DateTimeRangeFormatProviderWithTimeOfDay());
                        break;
                    case ViewType.TimelineView:
                        viewName = getViewName(SchedulerStringId.Caption_TimelineView, new DateTimeRangeFormatProviderWithTimeOfDay());
                        break;
                    case ViewType.AgendaView:
                        viewName = getViewName(SchedulerStringId.Caption_AgendaView, new DateTimeRangeFormatProviderWithDateOnly());
                        break;
                    case ViewType.ListView:
                        viewName = getViewName(SchedulerStringId.Caption_ListView, new DateTimeRangeFormatProviderWithDateOnly());
                        break;
                }
            }
            if (viewName == null)
                return GetLocalizedControlTypeCore();
            // For example, a day view yields the scheduler caption, ", ", the day-view caption, ",
            // " and the interval.
            return GetLocalizedControlTypeCore() + ", " + viewName;
        }

        protected override List<AutomationPeer> GetChildrenCore()
        {
            List<AutomationPeer> children = new List<AutomationPeer>();
            if (Owner.ActiveView == null)
                return children;
            // The two checks are independent, so a view exposing both bases would contribute both
            // sets of children, appointments first.
            if (Owner.ActiveView.SchedulerViewBase != null)
                children.AddRange(GetSchedulerViewChildren().Select(x => CreatePeerForElement(x)).ToList());
            if (Owner.ActiveView.ListViewBase != null)
                children.AddRange(GetListViewChildren().Select(x => CreatePeerForElement(x)).ToList());
            return children;
        }

        void OnSchedulerDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only gaining keyboard focus within is handled, and it returns early; losing focus is
            // ignored.
            if (e.Property == UIElement.IsKeyboardFocusWithinProperty && Equals(e.NewValue, true))
            {
                SetFocusCore();
                return;
            }
            if (e.Property == SchedulerControl.ActiveViewProperty)
            {
                // Moving the handler from the old view to the new one means only the active view's
                // changes trigger a rebuild.
                if (e.OldValue != null)
                    ((ViewBase)e.OldValue).DependencyPropertyChanged -= viewDPChanged.Handler;
                if (e.NewValue != null)
                    ((ViewBase)e.NewValue).DependencyPropertyChanged += viewDPChanged.Handler;
                RaiseStructureChanged();
            }
        }

        void OnSchedulerApplyChangesCompleted(object sender, EventArgs e)
        {
            RaiseStructureChanged();
        }

        void OnViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsSubclassOf excludes the type itself, so properties registered on ViewBase itself
            // are ignored. Only properties declared on derived view types count.
            if (e.Property.OwnerType.IsSubclassOf(typeof(ViewBase)))
                RaiseStructureChanged();
        }

        void RaiseStructureChanged()
        {
            // Calls made while a callback is queued are dropped. For example, an ActiveView change
            // followed by ApplyChangesCompleted before the application goes idle raises a single
            // StructureChanged.
            if (raiseStructureOperation != null)
                return;
            raiseStructureOperation = Dispatcher.InvokeAsync(() =>
            {
                // The cache is reset before the event so that clients re-querying children get the
                // rebuilt list. Clearing the field last lets the next change queue again.
                ResetChildrenCache();
                RaiseAutomationEvent(AutomationEvents.StructureChanged);
                raiseStructureOperation = null;
            }, DispatcherPriority.ApplicationIdle);
        }

        List<FrameworkElement> GetSchedulerViewChildren()
        {
            List<FrameworkElement> children = new List<FrameworkElement>();
            ViewControlBase viewControl = GetViewControl();
            if (viewControl == null)
                return children;
            // The all-day area counts only while visible; the main scroll viewer counts whenever
            // it exists.
            if (viewControl.AllDayScrollViewer != null && viewControl.AllDayScrollViewer.IsVisible)
                children.AddRange(GetAppointments(viewControl.AllDayScrollViewer));
            if (viewControl.ScrollViewer != null)
                children.AddRange(GetAppointments(viewControl.ScrollViewer));
            return children;
        }

        List<FrameworkElement> GetListViewChildren()
        {
            List<FrameworkElement> children = new List<FrameworkElement>();
            ViewControlBase viewControl = GetViewControl();
            if (viewControl == null)
                return children;
            // Only the first GridControl among the view control's visual children is exposed; the
            // grid's own peer supplies the rows.
            GridControl grid = LayoutTreeHelper.GetVisualChildren(viewControl).OfType<GridControl>().FirstOrDefault();
            if (grid != null)
                children.Add(grid);
            return children;
        }

        List<AppointmentControl> GetAppointments(SchedulerScrollViewer scrollViewer)
        {
            return LayoutTreeHelper.GetVisualChildren(scrollViewer).OfType<AppointmentControl>()
                .Where(x => ItemData.GetItemData(x).SourceIndex >= 0)
                .ToList();
        }

        AutomationPeer CreatePeerForElement(FrameworkElement x)
        {
            // Appointments always get a fresh peer; other elements go through
            // UIElementAutomationPeer.CreatePeerForElement, which reuses an element's existing
            // peer.
            if (x is AppointmentControl)
                return new AppointmentAutomationPeer((AppointmentControl)x);
            return UIElementAutomationPeer.CreatePeerForElement(x);
        }

        ViewControlBase GetViewControl()
        {
            // Picks the first visible ViewControlBase and returns null when none is visible, which
            // makes both child lists empty.
            return LayoutTreeHelper.GetVisualChildren(Owner).OfType<ViewControlBase>().FirstOrDefault(x => x.IsVisible);
        }
    }
}
