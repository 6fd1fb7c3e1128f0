/*
 * Picks what an expand button shows based on the item's level. RootItemContent is used for root
 * items and ItemContent for sub-items, and any other item type shows nothing. Changing any of the
 * three inputs recomputes the presented Content.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Accordion {
    public class ExpandButtonContentPresenter : ContentPresenter {
        public static readonly DependencyProperty ItemTypeProperty;
        public static readonly DependencyProperty ItemContentProperty;
        public static readonly DependencyProperty RootItemContentProperty;
        /// <summary>
        /// All three properties share the UpdateContent callback, so Content stays consistent
        /// whichever input changes last, in any order they are set.
        /// </summary>
        static ExpandButtonContentPresenter() {
            var registrator = DependencyPropertyRegistrator<ExpandButtonContentPresenter>.New()
                .Register(owner => owner.ItemType, out ItemTypeProperty, AccordionItemType.RootItem, (d, e) => d.UpdateContent())
                .Register(owner => owner.ItemContent, out ItemContentProperty, (object)null, (d, e) => d.UpdateContent())
                .Register(owner => owner.RootItemContent, out RootItemContentProperty, (object)null, (d, e) => d.UpdateContent())
                .OverrideDefaultStyleKey();
        }
        /// <summary>
        /// Writes to the inherited Content property. For example, with ItemType set to SubItem, a
        /// later change to RootItemContent still leaves Content equal to ItemContent.
        /// </summary>
        private void UpdateContent() {
            switch(ItemType) {
                case AccordionItemType.RootItem:
                    Content = RootItemContent;
                    break;
                case AccordionItemType.SubItem:
                    Content = ItemContent;
                    break;
                // Any ItemType value other than RootItem or SubItem clears Content to null instead
                // of keeping the previous value.
                default:
                    Content = null;
                    break;
            }
        }
        public AccordionItemType ItemType {
            get { return (AccordionItemType)GetValue(ItemTypeProperty); }
            set { SetValue(ItemTypeProperty, value); }
        }
        public object ItemContent {
            get { return GetValue(ItemContentProperty); }
            set { SetValue(ItemContentProperty, value); }
        }
        public object RootItemContent {
            get { return GetValue(RootItemContentProperty); }
            set { SetValue(RootItemContentProperty, value); }
        }
    }
}
