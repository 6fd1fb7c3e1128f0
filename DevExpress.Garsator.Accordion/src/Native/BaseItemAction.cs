/*
 * Wraps item-level accordion operations as IAggregateAction objects that run later: bringing an
 * item into view, focusing it, stepping up or down, and moving to a first or last item. Execute
 * forwards to the accordion, its View or AccordionHelper unless Cancel was called before. Each
 * CanAggregate answers true for an action of its own class, whatever item that action carries.
 */
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Accordion.Native {
    //--------------------------------------------------------------------------
    abstract class BaseItemAction : IAggregateAction {
        protected readonly AccordionControl accordion;
        protected readonly object item;

        //--------------------------------------------------------------------------
        public BaseItemAction(AccordionControl accordion, object item) {
            this.accordion = accordion;
            this.item = item;
        }

        //--------------------------------------------------------------------------
        public abstract bool CanAggregate(IAction action);
        protected abstract void ExecuteCore();

        /// <summary>
        /// Starts true; Cancel clears it and nothing sets it back, so a cancelled action stays a
        /// no-op.
        /// </summary>
        bool isActive = true;
        public void Execute() {
            if(isActive) ExecuteCore();
        }
        public void Cancel() {
            isActive = false;
        }
    }

    //--------------------------------------------------------------------------
    class BringItemIntoViewAction : BaseItemAction {
        public BringItemIntoViewAction(AccordionControl accordion, object item) : base(accordion, item) {}
        /// <summary>
        /// Matches any other BringItemIntoViewAction regardless of its item.
        /// </summary>
        public override bool CanAggregate(IAction action) { return action is BringItemIntoViewAction; }
        protected override void ExecuteCore() {
            accordion.View.BringItemIntoView(item);
        }
    }
    //--------------------------------------------------------------------------
    class FocusItemAction : BaseItemAction {
        public FocusItemAction(AccordionControl accordion, object item) : base(accordion, item) {}
        public override bool CanAggregate(IAction action) { return action is FocusItemAction; }
        protected override void ExecuteCore() {
            accordion.View.FocusItem(item);
        }
    }
    //--------------------------------------------------------------------------
    class NavigateUpDownAction : BaseItemAction {
        /// <summary>
        /// Direction of the step, passed to NavigateUpDown together with the item.
        /// </summary>
        readonly bool up;
        readonly bool includeRootItems;

        //--------------------------------------------------------------------------
        public NavigateUpDownAction(AccordionControl accordion, object item, bool up, bool includeRootItems)
            : base(accordion, item) {
            this.up = up;
            this.includeRootItems = includeRootItems;
        }

        //--------------------------------------------------------------------------
        public override bool CanAggregate(IAction action) { return action is NavigateUpDownAction; }
        protected override void ExecuteCore() {
            accordion.NavigateUpDown(item, up, includeRootItems);
        }
    }
    //--------------------------------------------------------------------------
    class NavigateFirstLastItemAction : BaseItemAction {
        readonly DevExpress.Garsator.Core.Native.EnumeratorDirection direction;
        /// <summary>
        /// Passed to AccordionHelper alongside the current item.
        /// </summary>
        protected readonly object initItem;
        protected readonly AccordionDataController dataController;

        //--------------------------------------------------------------------------
        public NavigateFirstLastItemAction(AccordionControl accordion, object currentItem, object initItem, DevExpress.Garsator.Core.Native.EnumeratorDirection direction, AccordionDataController dataController)
            : base(accordion, currentItem) {
            this.direction = direction;
            this.initItem = initItem;
            this.dataController = dataController;
        }

        //--------------------------------------------------------------------------
        public override bool CanAggregate(IAction action) { return action is NavigateFirstLastItemAction; }
        protected override void ExecuteCore() {
            // Hands the current item, initial item, direction and data controller to
            // AccordionHelper, which performs the move.
            Accordion.Utils.AccordionHelper.NavigateFirstLastItem(item, initItem, direction, accordion, dataController);
        }
    }
}
