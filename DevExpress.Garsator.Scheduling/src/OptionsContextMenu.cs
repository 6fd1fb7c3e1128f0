/*
 * Manages the scheduler's four popup menus: appointment, appointment drop, cell and time ruler.
 * Each menu type has its own ControllerBehavior, whose Actions collection is exposed as a property
 * of this object. When the component is attached, the real work is postponed to a later dispatcher
 * callback. That callback attaches the four behaviors to the scheduler and hooks up each menu
 * already assigned. Hooking a menu makes it a logical child of the owner, gives it a behavior
 * bound to the matching Actions collection, and subscribes to its Opening event, which raises the
 * scheduler's PopupMenuShowing. Detaching undoes this only if the deferred attach actually ran.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
    public class OptionsContextMenu : SchedulerFreezableComponent {
        /// <summary>
        /// Registered in the static constructor with a null default; every change is routed to
        /// OnContextMenuChanged together with the matching ContextMenuType.
        /// </summary>
        public static readonly DependencyProperty AppointmentContextMenuProperty;
        public static readonly DependencyProperty AppointmentDropContextMenuProperty;
        public static readonly DependencyProperty CellContextMenuProperty;
        public static readonly DependencyProperty TimeRulerContextMenuProperty;

        /// <summary>
        /// Created in the constructor and attached to the scheduler in OnAttachedCore; only their
        /// Actions collections are used by the menus, through bindings.
        /// </summary>
        readonly ControllerBehavior appointmentContextMenuControllerBehavior;
        readonly ControllerBehavior appointmentDropContextMenuControllerBehavior;
        readonly ControllerBehavior cellContextMenuControllerBehavior;
        readonly ControllerBehavior timeRulerContextMenuControllerBehavior;
        /// <summary>
        /// Carries the deferred attach work queued in OnAttached.
        /// </summary>
        readonly PostponedAction performAttachAction;
        /// <summary>
        /// True only after the deferred attach work has run and until OnDetaching resets it;
        /// OnContextMenuChanged ignores changes while it is false.
        /// </summary>
        bool attachPerformed;

        [Description("Gets or sets the appointment context menu. This is a dependency property.")]
        public BarPopupBase AppointmentContextMenu {
            get { return (BarPopupBase)GetValue(AppointmentContextMenuProperty); }
            set { SetValue(AppointmentContextMenuProperty, value); }
        }
        [Description("Gets or sets the appointment drop context menu. This is a dependency property.")]
        public BarPopupBase AppointmentDropContextMenu {
            get { return (BarPopupBase)GetValue(AppointmentDropContextMenuProperty); }
            set { SetValue(AppointmentDropContextMenuProperty, value); }
        }
        [Description("Gets or sets the cell context menu. This is a dependency property.")]
        public BarPopupBase CellContextMenu {
            get { return (BarPopupBase)GetValue(CellContextMenuProperty); }
            set { SetValue(CellContextMenuProperty, value); }
        }
        [Description("Gets or sets the time ruler context menu. This is a dependency property.")]
        public BarPopupBase TimeRulerContextMenu {
            get { return (BarPopupBase)GetValue(TimeRulerContextMenuProperty); }
            set { SetValue(TimeRulerContextMenuProperty, value); }
        }

        static OptionsContextMenu() {
            DependencyPropertyRegistrator<OptionsContextMenu>.New()
                .Register(x => x.AppointmentContextMenu, out AppointmentContextMenuProperty, null, (x, oldValue, newValue) => x.OnContextMenuChanged(oldValue, newValue, ContextMenuType.AppointmentContextMenu))
                .Register(x => x.AppointmentDropContextMenu, out AppointmentDropContextMenuProperty, null, (x, oldValue, newValue) => x.OnContextMenuChanged(oldValue, newValue, ContextMenuType.AppointmentDropContextMenu))
                .Register(x => x.CellContextMenu, out CellContextMenuProperty, null, (x, oldValue, newValue) => x.OnContextMenuChanged(oldValue, newValue, ContextMenuType.CellContextMenu))
                .Register(x => x.TimeRulerContextMenu, out TimeRulerContextMenuProperty, null, (x, oldValue, newValue) => x.OnContextMenuChanged(oldValue, newValue, ContextMenuType.TimeRulerContextMenu));
        }

        /// <summary>
        /// Menu behaviors bind to these collections by property name, through the path built in
        /// SetMenuControllerBehavior.
        /// </summary>
        public ObservableCollection<IControllerAction> AppointmentContextMenuActions { get { return appointmentContextMenuControllerBehavior.Actions; } }
        public ObservableCollection<IControllerAction> AppointmentDropContextMenuActions { get { return appointmentDropContextMenuControllerBehavior.Actions; } }
        public ObservableCollection<IControllerAction> CellContextMenuActions { get { return cellContextMenuControllerBehavior.Actions; } }
        public ObservableCollection<IControllerAction> TimeRulerContextMenuActions { get { return timeRulerContextMenuControllerBehavior.Actions; } }

        /// <summary>
        /// Owner is cast directly, so this component must be owned by a SchedulerControl.
        /// </summary>
        SchedulerControl Scheduler { get { return (SchedulerControl)Owner; } }

        public OptionsContextMenu() {
            // All four behaviors use OnAssociatedObjectChanged, unlike the per-menu behaviors,
            // which run on the Opening event.
            this.appointmentContextMenuControllerBehavior = new ControllerBehavior { ExecutionMode = ActionExecutionMode.OnAssociatedObjectChanged };
            this.appointmentDropContextMenuControllerBehavior = new ControllerBehavior { ExecutionMode = ActionExecutionMode.OnAssociatedObjectChanged };
            this.cellContextMenuControllerBehavior = new ControllerBehavior { ExecutionMode = ActionExecutionMode.OnAssociatedObjectChanged };
            this.timeRulerContextMenuControllerBehavior = new ControllerBehavior { ExecutionMode = ActionExecutionMode.OnAssociatedObjectChanged };

            performAttachAction = new PostponedAction(() => true);
        }

        protected override void OnAttached() {
            base.OnAttached();
            // The attach work sets attachPerformed before hooking menus, so the
            // OnContextMenuChanged calls inside OnAttachedCore pass its guard.
            performAttachAction.PerformPostpone(() => {
                attachPerformed = true;
                OnAttachedCore();
            });
            // Forced from a dispatcher callback, so the menus are hooked on a later dispatcher
            // pass rather than during OnAttached itself.
            Dispatcher.BeginInvoke((Action)performAttachAction.PerformForce);
        }
        protected override void OnDetaching() {
            // Settles the pending attach action before attachPerformed is tested, so teardown
            // reflects whether the menus were really hooked.
            performAttachAction.PerformForce(null);
            if (attachPerformed) {
                OnDetachingCore();
            }
            // Reset after OnDetachingCore, because OnContextMenuChanged needs the flag to still be
            // true while the menus are being unhooked.
            attachPerformed = false;
            base.OnDetaching();
        }

        /// <summary>
        /// Behaviors are attached first; each menu is then treated as a change from null, because
        /// assignments made before attach were skipped by the guard.
        /// </summary>
        void OnAttachedCore() {
            this.appointmentContextMenuControllerBehavior.Attach(Scheduler);
            this.appointmentDropContextMenuControllerBehavior.Attach(Scheduler);
            this.cellContextMenuControllerBehavior.Attach(Scheduler);
            this.timeRulerContextMenuControllerBehavior.Attach(Scheduler);

            OnContextMenuChanged(null, AppointmentContextMenu, ContextMenuType.AppointmentContextMenu);
            OnContextMenuChanged(null, AppointmentDropContextMenu, ContextMenuType.AppointmentDropContextMenu);
            OnContextMenuChanged(null, CellContextMenu, ContextMenuType.CellContextMenu);
            OnContextMenuChanged(null, TimeRulerContextMenu, ContextMenuType.TimeRulerContextMenu);
        }
        /// <summary>
        /// Runs the reverse of OnAttachedCore: menus are unhooked as changes to null while the
        /// component is still attached, then the behaviors are detached.
        /// </summary>
        void OnDetachingCore() {
            OnContextMenuChanged(AppointmentContextMenu, null, ContextMenuType.AppointmentContextMenu);
            OnContextMenuChanged(AppointmentDropContextMenu, null, ContextMenuType.AppointmentDropContextMenu);
            OnContextMenuChanged(CellContextMenu, null, ContextMenuType.CellContextMenu);
            OnContextMenuChanged(TimeRulerContextMenu, null, ContextMenuType.TimeRulerContextMenu);

            this.appointmentContextMenuControllerBehavior.Detach();
            this.appointmentDropContextMenuControllerBehavior.Detach();
            this.cellContextMenuControllerBehavior.Detach();
            this.timeRulerContextMenuControllerBehavior.Detach();
        }

        void OnContextMenuChanged(BarPopupBase oldValue, BarPopupBase newValue, ContextMenuType menuType) {
            // Both checks are needed: IsAttached alone is true during the window before the
            // postponed attach has run.
            if (!IsAttached || !attachPerformed)
                return;
            if (oldValue != null) {
                Owner.RemoveLogicalChild(oldValue);
                // Expects the menu to carry the behavior added by SetMenuControllerBehavior; First
                // throws if that behavior is not there.
                ClearMenuControllerBehavior(oldValue);
                // GetOpeningHandler returns a new delegate for the same instance method, and
                // delegate equality makes this remove the one added earlier.
                oldValue.Opening -= GetOpeningHandler(menuType);
            }
            if (newValue != null) {
                Owner.AddLogicalChild(newValue);
                SetMenuControllerBehavior(newValue, menuType);
                newValue.Opening += GetOpeningHandler(menuType);
            }
        }

        /// <summary>
        /// Binds a fresh behavior's Actions to the scheduler through the OptionsContextMenu
        /// property. For CellContextMenu, the path is that property's name followed by
        /// ".CellContextMenuActions".
        /// </summary>
        void SetMenuControllerBehavior(BarPopupBase menu, ContextMenuType menuType) {
            var controller = new ContextMenuControllerBehavior();
            string path = SchedulerControl.OptionsContextMenuProperty.Name + "." + GetMenuActionsPropertyName(menuType);
            BindingOperations.SetBinding(controller, ControllerBehavior.ActionsProperty, new Binding(path) { Source = Scheduler });
            // ExecuteOnce makes the bound actions run on the first Opening of this menu only, not
            // on every opening.
            controller.Triggers.Add(new ActionTrigger { EventName = "Opening", ExecuteOnce = true });
            controller.ExecutionMode = ActionExecutionMode.OnEvent;
            Interaction.GetBehaviors(menu).Add(controller);
        }
        void ClearMenuControllerBehavior(BarPopupBase menu) {
            // The private nested type picks out the behavior added here and not any other
            // behaviors placed on the menu.
            var controller = Interaction.GetBehaviors(menu).OfType<ContextMenuControllerBehavior>().First();
            Interaction.GetBehaviors(menu).Remove(controller);
            BindingOperations.ClearBinding(controller, ControllerBehavior.ActionsProperty);
        }
        /// <summary>
        /// ExpressionHelper reads the name from the property lambda, so the binding path stays in
        /// step if a property is renamed; an unknown menu type throws.
        /// </summary>
        string GetMenuActionsPropertyName(ContextMenuType menuType) {
            switch (menuType) {
                case ContextMenuType.AppointmentContextMenu:
                    return ExpressionHelper.GetPropertyName(() => AppointmentContextMenuActions);
                case ContextMenuType.AppointmentDropContextMenu:
                    return ExpressionHelper.GetPropertyName(() => AppointmentDropContextMenuActions);
                case ContextMenuType.CellContextMenu:
                    return ExpressionHelper.GetPropertyName(() => CellContextMenuActions);
                case ContextMenuType.TimeRulerContextMenu:
                    return ExpressionHelper.GetPropertyName(() => TimeRulerContextMenuActions);
                default:
                    throw new NotImplementedException();
            }
        }

        CancelEventHandler GetOpeningHandler(ContextMenuType menuType) {
            switch (menuType) {
                case ContextMenuType.AppointmentContextMenu:
                    return OnAppointmentContextMenuOpening;
                case ContextMenuType.AppointmentDropContextMenu:
                    return OnAppointmentDropContextMenuOpening;
                case ContextMenuType.CellContextMenu:
                    return OnCellContextMenuOpening;
                case ContextMenuType.TimeRulerContextMenu:
                    return OnTimeRulerContextMenuOpening;
                default:
                    throw new NotImplementedException();
            }
        }

        void OnAppointmentContextMenuOpening(object sender, CancelEventArgs e) { OnContextMenuOpening(sender, e, ContextMenuType.AppointmentContextMenu); }
        void OnAppointmentDropContextMenuOpening(object sender, CancelEventArgs e) { OnContextMenuOpening(sender, e, ContextMenuType.AppointmentDropContextMenu); }
        void OnCellContextMenuOpening(object sender, CancelEventArgs e) { OnContextMenuOpening(sender, e, ContextMenuType.CellContextMenu); }
        void OnTimeRulerContextMenuOpening(object sender, CancelEventArgs e) { OnContextMenuOpening(sender, e, ContextMenuType.TimeRulerContextMenu); }

        /// <summary>
        /// The menu opens only if no PopupMenuShowing handler cancels it and the locker does not
        /// lock this menu type. Unlock is called after every such check, whatever the result.
        /// </summary>
        void OnContextMenuOpening(object sender, CancelEventArgs e, ContextMenuType menuType) {
            var args = new PopupMenuShowingEventArgs((BarPopupBase)sender, menuType);
            Scheduler.RaisePopupMenuShowing(args);
            e.Cancel = args.Cancel || Scheduler.ContextMenuLocker.CheckLockMenu(menuType);
            Scheduler.ContextMenuLocker.Unlock();
        }

        /// <summary>
        /// Marker subclass that only lets ClearMenuControllerBehavior find the behavior it added.
        /// </summary>
        class ContextMenuControllerBehavior : ControllerBehavior { }
    }
}
