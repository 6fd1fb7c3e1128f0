/*
 * Maps scheduler view settings onto appointment controls. Each public Bind_ method checks the
 * view's type and, if it matches, registers one-way bindings on the given binder from the view's
 * dependency properties to the control's Actual* properties. The private BindCore_ methods hold
 * the binding lists, and every public method calls a shared list first and then a control-specific
 * one, drawing on SchedulerViewBase, DayViewBase all-day or AgendaView property names. In each
 * binding the control's own nullable setting wins and the view's value is only the fallback, so a
 * control can override a view-wide default. A view of a non-matching type leaves the binder
 * untouched.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Scheduling.Visual {
    static class AppointmentBindingHelper {
        /// <summary>
        /// Binds the nine display settings shared by day, month and timeline appointments, using
        /// the SchedulerViewBase property names. For example, if ShowStatus on the control is null
        /// and the view's ShowAppointmentStatus is true, ActualShowStatus becomes true; if
        /// ShowStatus is false, ActualShowStatus stays false whatever the view says. The (bool) and
        /// (string) casts assume v holds the property's own type, and a value of another type
        /// throws when the binding runs.
        /// </summary>
        static void BindCore_AppointmentControlBase(IDataBinder<AppointmentControlBase> binder) {
            binder
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentStatusProperty.Name }, (x, v) => x.ActualShowStatus = x.ShowStatus ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentIntervalProperty.Name }, (x, v) => x.ActualShowInterval = x.ShowInterval ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentLocationProperty.Name }, (x, v) => x.ActualShowLocation = x.ShowLocation ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentDescriptionProperty.Name }, (x, v) => x.ActualShowDescription = x.ShowDescription ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentArrowImagesProperty.Name }, (x, v) => x.ActualShowArrowImages = x.ShowArrowImages ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentRecurrenceImageProperty.Name }, (x, v) => x.ActualShowRecurrenceImage = x.ShowRecurrenceImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.ShowAppointmentReminderImageProperty.Name }, (x, v) => x.ActualShowReminderImage = x.ShowReminderImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.AppointmentIntervalStringFormatProperty.Name }, (x, v) => x.ActualIntervalStringFormat = x.IntervalStringFormat ?? (string)v, true, true)
                .BindOneWay(null, new[] { SchedulerViewBase.AppointmentFullIntervalStringFormatProperty.Name }, (x, v) => x.ActualFullIntervalStringFormat = x.FullIntervalStringFormat ?? (string)v, true, true);
        }
        /// <summary>
        /// Same nine settings as BindCore_AppointmentControlBase, but read from the AgendaView
        /// properties, so the agenda view's own appointment options drive the ActualShow* values
        /// and the interval formats.
        /// </summary>
        static void BindCore_AppointmentControlBase_AgendaView(IDataBinder<AppointmentControlBase> binder)
        {
            binder
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentStatusProperty.Name }, (x, v) => x.ActualShowStatus = x.ShowStatus ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentIntervalProperty.Name }, (x, v) => x.ActualShowInterval = x.ShowInterval ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentLocationProperty.Name }, (x, v) => x.ActualShowLocation = x.ShowLocation ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentDescriptionProperty.Name }, (x, v) => x.ActualShowDescription = x.ShowDescription ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentArrowImagesProperty.Name }, (x, v) => x.ActualShowArrowImages = x.ShowArrowImages ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentRecurrenceImageProperty.Name }, (x, v) => x.ActualShowRecurrenceImage = x.ShowRecurrenceImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentReminderImageProperty.Name }, (x, v) => x.ActualShowReminderImage = x.ShowReminderImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.AppointmentIntervalStringFormatProperty.Name }, (x, v) => x.ActualIntervalStringFormat = x.IntervalStringFormat ?? (string)v, true, true)
                .BindOneWay(null, new[] { AgendaView.AppointmentFullIntervalStringFormatProperty.Name }, (x, v) => x.ActualFullIntervalStringFormat = x.FullIntervalStringFormat ?? (string)v, true, true);
        }
        /// <summary>
        /// Same pattern for appointments in the all-day area, reading the DayViewBase
        /// ShowAllDayAppointment* and AllDayAppointment*StringFormat properties instead of the
        /// regular ones, so all-day and timed appointments in a day view can be set up separately.
        /// </summary>
        static void BindCore_AllDayAppointmentControlBase(IDataBinder<AppointmentControlBase> binder) {
            binder
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentStatusProperty.Name }, (x, v) => x.ActualShowStatus = x.ShowStatus ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentIntervalProperty.Name }, (x, v) => x.ActualShowInterval = x.ShowInterval ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentLocationProperty.Name }, (x, v) => x.ActualShowLocation = x.ShowLocation ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentDescriptionProperty.Name }, (x, v) => x.ActualShowDescription = x.ShowDescription ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentArrowImagesProperty.Name }, (x, v) => x.ActualShowArrowImages = x.ShowArrowImages ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentRecurrenceImageProperty.Name }, (x, v) => x.ActualShowRecurrenceImage = x.ShowRecurrenceImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.ShowAllDayAppointmentReminderImageProperty.Name }, (x, v) => x.ActualShowReminderImage = x.ShowReminderImage ?? (bool)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.AllDayAppointmentIntervalStringFormatProperty.Name }, (x, v) => x.ActualIntervalStringFormat = x.IntervalStringFormat ?? (string)v, true, true)
                .BindOneWay(null, new[] { DayViewBase.AllDayAppointmentFullIntervalStringFormatProperty.Name }, (x, v) => x.ActualFullIntervalStringFormat = x.FullIntervalStringFormat ?? (string)v, true, true);
        }
        /// <summary>
        /// Adds the left and right arrow text formats. Each lambda casts the control to
        /// AppointmentControl, so these bindings suit only binders whose controls are
        /// AppointmentControl instances; any other control makes the cast throw when the binding
        /// fires. Unlike the base lists, the fourth argument here is null.
        /// </summary>
        static void BindCore_AppointmentControl(IDataBinder<AppointmentControlBase> binder) {
            binder
                .BindOneWay(null, new[] { SchedulerViewBase.AppointmentLeftArrowTextStringFormatProperty.Name }, (x, v) => ((AppointmentControl)x).ActualLeftArrowTextStringFormat = ((AppointmentControl)x).LeftArrowTextStringFormat ?? (string)v, null, true)
                .BindOneWay(null, new[] { SchedulerViewBase.AppointmentRightArrowTextStringFormatProperty.Name }, (x, v) => ((AppointmentControl)x).ActualRightArrowTextStringFormat = ((AppointmentControl)x).RightArrowTextStringFormat ?? (string)v, null, true);
        }
        /// <summary>
        /// All-day counterpart of BindCore_AppointmentControl, taking the arrow text formats from
        /// the DayViewBase all-day properties.
        /// </summary>
        static void BindCore_AllDayAppointmentControl(IDataBinder<AppointmentControlBase> binder) {
            binder
                .BindOneWay(null, new[] { DayViewBase.AllDayAppointmentLeftArrowTextStringFormatProperty.Name }, (x, v) => ((AppointmentControl)x).ActualLeftArrowTextStringFormat = ((AppointmentControl)x).LeftArrowTextStringFormat ?? (string)v, null, true)
                .BindOneWay(null, new[] { DayViewBase.AllDayAppointmentRightArrowTextStringFormatProperty.Name }, (x, v) => ((AppointmentControl)x).ActualRightArrowTextStringFormat = ((AppointmentControl)x).RightArrowTextStringFormat ?? (string)v, null, true);
        }
        /// <summary>
        /// Style, content template and template selector are handed to the Set*FromView methods on
        /// AgendaAppointmentControl. The all-day text, label and resource visibility follow the
        /// same local-value-first rule as the other lists. Every lambda casts to
        /// AgendaAppointmentControl, so the binder must target that type.
        /// </summary>
        static void BindCore_AgendaAppointmentControl(IDataBinder<AppointmentControlBase> binder)
        {
            binder
                .BindOneWay(null, new[] { AgendaView.AppointmentStyleProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).SetStyleFromView((Style)v), null, true)
                .BindOneWay(null, new[] { AgendaView.AppointmentContentTemplateProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).SetContentTemplateFromView((DataTemplate)v), null, true)
                .BindOneWay(null, new[] { AgendaView.AppointmentContentTemplateSelectorProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).SetContentTemplateSelectorFromView((DataTemplateSelector)v), null, true)
                .BindOneWay(null, new[] { AgendaView.AppointmentAllDayTextProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).ActualAllDayText = ((AgendaAppointmentControl)x).AllDayText ?? (string)v, null, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentLabelProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).ActualShowLabel = ((AgendaAppointmentControl)x).ShowLabel ?? (bool)v, true, true)
                .BindOneWay(null, new[] { AgendaView.ShowAppointmentResourceProperty.Name }, (x, v) => ((AgendaAppointmentControl)x).ActualShowResource = ((AgendaAppointmentControl)x).ShowResource ?? (bool)v, true, true);
        }
        /// <summary>
        /// True when the view's runtime type is T or derives from T. The view must not be null,
        /// since GetType is called on it directly.
        /// </summary>
        static bool IsViewType<T>(object view)
            where T : class {
            var viewType = view.GetType();
            var requestedType = typeof(T);
            return requestedType.IsAssignableFrom(viewType) || viewType == requestedType;
        }
        public static void Bind_DayAppointmentControl(object view, IDataBinder<AppointmentControlBase> binder)
        {
            // A DayViewBase or any subclass qualifies; other views return without adding bindings.
            if (!IsViewType<DayViewBase>(view))
                return;
            BindCore_AppointmentControlBase(binder);
            BindCore_AppointmentControl(binder);
        }
        public static void Bind_AllDayAppointmentControl(object view, IDataBinder<AppointmentControlBase> binder)
        {
            if (!IsViewType<DayViewBase>(view))
                return;
            // All-day controls in a day view get the all-day property set, not the regular one
            // used by Bind_DayAppointmentControl.
            BindCore_AllDayAppointmentControlBase(binder);
            BindCore_AllDayAppointmentControl(binder);
        }
        public static void Bind_MonthAppointmentControl(object view, IDataBinder<AppointmentControlBase> binder)
        {
            // Month and timeline controls reuse the same two lists as day controls; only the view
            // type check differs.
            if (!IsViewType<MonthView>(view))
                return;
            BindCore_AppointmentControlBase(binder);
            BindCore_AppointmentControl(binder);
        }
        public static void Bind_TimelineAppointmentControl(object view, IDataBinder<AppointmentControlBase> binder)
        {
            if (!IsViewType<TimelineView>(view))
                return;
            BindCore_AppointmentControlBase(binder);
            BindCore_AppointmentControl(binder);
        }
        public static void Bind_AgendaAppointmentControl(object view, IDataBinder<AppointmentControlBase> binder)
        {
            if (!IsViewType<AgendaView>(view))
                return;
            // Agenda controls skip the SchedulerViewBase lists entirely and use the AgendaView
            // variants.
            BindCore_AppointmentControlBase_AgendaView(binder);
            BindCore_AgendaAppointmentControl(binder);
        }
    }
}
