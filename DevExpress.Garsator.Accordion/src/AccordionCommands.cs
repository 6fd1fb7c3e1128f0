/*
 * Exposes accordion actions as ICommand objects whose delegates are bound to the AccordionControl
 * given to the constructor. It also keeps a list of key gestures that the control can check
 * through IsExcludedGesture. The item toggle reads the item's current expanded state and asks the
 * control to set the opposite state. The other commands forward to ExpandAll or CollapseAll, or
 * invert the control's own IsExpanded.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;
using DevExpress.Garsator.Accordion;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
namespace DevExpress.Garsator.Accordion {
    public class AccordionCommands: ImmutableObject {
        readonly AccordionControl Accordion;
        public ICommand ChangeItemExpanded { get; private set; }
        public ICommand ExpandAllItems { get; private set; }
        public ICommand CollapseAllItems { get; private set; }
        public ICommand ChangeAccordionExpanded { get; private set; }
        List<KeyGesture> excludedGestures = new List<KeyGesture>();
        public AccordionCommands(AccordionControl accordion) {
            Accordion = accordion;
            ChangeItemExpanded = DelegateCommandFactory.Create<object>(ChangeItemExpandedCommand, CanChangeItemExpandedCommand);
            ExpandAllItems = DelegateCommandFactory.Create(Accordion.ExpandAll);
            CollapseAllItems = DelegateCommandFactory.Create(Accordion.CollapseAll);
            ChangeAccordionExpanded = DelegateCommandFactory.Create(ChangeAccordionExpandedCommand);
        }
        /// <summary>
        /// Replaces the excluded list rather than adding to it, so a call with no arguments clears
        /// every exclusion.
        /// </summary>
        public void ClearHotKeys(params KeyGesture[] gestures) {
            GuardHelper.ArgumentNotNull(gestures, "gestures");
            this.excludedGestures = gestures.ToList();
        }
        protected AccordionCommands() { }
        void ChangeItemExpandedCommand(object item) {
            Accordion.SetIsExpanded(item, !Accordion.GetIsExpanded(item));
        }
        /// <summary>
        /// Enabled only when the control accepts the flipped state, but always enabled in design
        /// mode so the designer never sees a disabled command.
        /// </summary>
        bool CanChangeItemExpandedCommand(object item) {
            if(item.IsInDesignMode()) return true;
            return Accordion.CanSetIsExpanded(item, !Accordion.GetIsExpanded(item));
        }
        void ChangeAccordionExpandedCommand() {
            Accordion.IsExpanded = !Accordion.IsExpanded;
        }
        /// <summary>
        /// A gesture matches only when both key and modifiers are equal, so an excluded Ctrl+E
        /// leaves plain E active.
        /// </summary>
        internal bool IsExcludedGesture(Key key, ModifierKeys modifiers) {
            foreach(KeyGesture gesture in excludedGestures) {
                if(gesture.Key == key && gesture.Modifiers == modifiers) {
                    return true;
                }
            }
            return false;
        }
    }
}
