/*
 * Exposes an appointment control to UI Automation as a selectable list item with no children.
 * Automation selection requests set IsSelected on the control's view model when one exists, while
 * the reported state reads IsSelected on the control itself. Changes to that control property come
 * back through the dependency-property handler and are raised as automation events. The selection
 * container is the peer of the scheduler found by SchedulerControl.GetScheduler. The handler is
 * wrapped in a WeakEventHandler that is given a lambda to detach it from the control.
 */
using DevExpress.Data.Utils;
using DevExpress.Garsator.Bars.Automation;
using DevExpress.Garsator.Scheduling.Visual;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace DevExpress.Garsator.Scheduling.Automation
{
    public class AppointmentAutomationPeer : BaseNavigationAutomationPeer, ISelectionItemProvider
    {
        public new AppointmentControl Owner { get { return (AppointmentControl)base.Owner; } }
        public SchedulerControl Scheduler { get { return SchedulerControl.GetScheduler(Owner); } }
        public SchedulerAutomationPeer SchedulerPeer
        {
            get
            {
                if (Scheduler == null)
                    return null;
                // The cast assumes the scheduler's peer is a SchedulerAutomationPeer; any other
                // peer type throws InvalidCastException here.
                return (SchedulerAutomationPeer)UIElementAutomationPeer.CreatePeerForElement(Scheduler);
            }
        }
        public IRawElementProviderSimple SelectionContainer
        {
            get
            {
                if (SchedulerPeer == null)
                    return null;
                return ProviderFromPeer(SchedulerPeer);
            }
        }
        public bool IsSelected { get { return Owner.IsSelected; } }

        public AppointmentAutomationPeer(AppointmentControl owner) : base(owner)
        {
            Owner.DependencyPropertyChanged += new WeakEventHandler<AppointmentAutomationPeer, DependencyPropertyChangedEventArgs, DependencyPropertyChangedEventHandler>(this,
                (x, sender, e) => x.OnDependencyPropertyChanged(sender, e),
                (wh, o) => ((AppointmentControl)o).DependencyPropertyChanged -= wh.Handler,
                wh => new DependencyPropertyChangedEventHandler(wh.OnEvent)).Handler;
        }

        /// <summary>
        /// With no view model, this and the other selection calls silently do nothing. The
        /// control's IsSelected, and so the raised events, change only through the view model.
        /// </summary>
        public void AddToSelection()
        {
            if (Owner.ViewModel != null)
                Owner.ViewModel.IsSelected = true;
        }

        public void RemoveFromSelection()
        {
            if (Owner.ViewModel != null)
                Owner.ViewModel.IsSelected = false;
        }

        /// <summary>
        /// Sets the same flag as AddToSelection; nothing here clears other selected appointments.
        /// </summary>
        public void Select()
        {
            if (Owner.ViewModel != null)
                Owner.ViewModel.IsSelected = true;
        }

        /// <summary>
        /// Only SelectionItem is answered; every other pattern returns null rather than falling
        /// back to the base peer.
        /// </summary>
        public override object GetPattern(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.SelectionItem)
                return this;
            return null;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.ListItem;
        }

        protected override string GetNameCore()
        {
            if (Owner.ViewModel == null)
                return null;
            return Owner.ViewModel.ToString();
        }

        /// <summary>
        /// An empty list keeps the appointment's inner visuals out of the automation tree.
        /// </summary>
        protected override List<AutomationPeer> GetChildrenCore()
        {
            return new List<AutomationPeer>();
        }

        void OnDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == AppointmentControl.IsSelectedProperty)
            {
                // The handler runs after the change, so the old value of the boolean is the
                // negation of the current one. For example, a change to selected reports false
                // then true.
                RaisePropertyChangedEvent(SelectionItemPatternIdentifiers.IsSelectedProperty, !IsSelected, IsSelected);
                if (IsSelected)
                {
                    RaiseAutomationEvent(AutomationEvents.SelectionItemPatternOnElementAddedToSelection);
                    return;
                }
                RaiseAutomationEvent(AutomationEvents.SelectionItemPatternOnElementRemovedFromSelection);
            }
        }
    }
}
