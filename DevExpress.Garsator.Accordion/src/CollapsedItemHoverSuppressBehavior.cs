/*
 * Turns off item highlighting in the owning list while the pointer is over an accordion item that
 * would do nothing when clicked, and turns it back on when the pointer leaves. MouseEnter decides
 * whether to suppress highlighting, and MouseLeave always restores it. Both handlers write the
 * same AllowItemHighlighting flag on the item's owner, so the most recent event decides the state.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Garsator.Editors;
using System.Windows.Input;

namespace DevExpress.Garsator.Accordion {
    public class CollapsedItemHoverSuppressBehavior : Behavior<ListBoxEditItem> {
        private ListBoxEditItem item;
        protected override void OnAttached() {
            base.OnAttached();
            // The item is cached so that OnDetaching unsubscribes from the same object it
            // subscribed to.
            item = AssociatedObject;
            item.MouseEnter += OnMouseEnter;
            item.MouseLeave += OnMouseLeave;
        }
        protected override void OnDetaching() {
            item.MouseEnter -= OnMouseEnter;
            item.MouseLeave -= OnMouseLeave;
            base.OnDetaching();
        }
        private void OnMouseEnter(object sender, MouseEventArgs e) {
            AccordionControl accordion = GetAccordion();
            // Summary items, and items with no current accordion view, keep whatever highlighting
            // state is already set.
            if(accordion == null || AccordionHelper.IsSummaryItem(item.DataContext, accordion))
                return;
            // The cast assumes that every non-summary item has an AccordionItem as its data
            // context.
            AccordionItem accordionItem = (AccordionItem)item.DataContext;
            // With ShowItems, only leaf items are suppressed. Otherwise an item is suppressed when
            // it cannot be selected and also has no executable command. For example, an
            // unselectable item that has a command stays highlighted.
            if(accordion.CollapsedItemClickAction == CollapsedItemClickAction.ShowItems)
                SuppressHighlighting(!accordionItem.HasItems);
            else
                SuppressHighlighting((!accordion.View.CanSelectContainer(accordionItem) || !accordionItem.GetUICanSelect(true)) && !accordionItem.HasExecutableCommand());
        }
        private void OnMouseLeave(object sender, MouseEventArgs e) {
            SuppressHighlighting(false);
        }
        private void SuppressHighlighting(bool value) {
            // The flag is inverted here: suppressing highlighting sets AllowItemHighlighting to
            // false.
            item.Owner.Do(x => x.AllowItemHighlighting = !value);
        }
        private AccordionControl GetAccordion() {
            var view = AccordionView.GetCurrentView(item);
            if(view == null) return null;
            return view.Accordion;
        }
    }
}
