/*
 * A content control whose only state is two dependency properties, ItemState and ItemType, which
 * carry the accordion item's state and level so that a style or template can pick its background
 * from them. It has no logic of its own beyond registering these properties.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Accordion {
    public class AccordionItemBackgroundControl : ContentControl {
        public static readonly DependencyProperty ItemStateProperty;
        public static readonly DependencyProperty ItemTypeProperty;
        static AccordionItemBackgroundControl() {
            // The registration chain gives ItemState the default AccordionItemState.Default and
            // ItemType the default AccordionItemType.RootItem. These defaults apply until a value
            // is set or bound.
            var registrator = DependencyPropertyRegistrator<AccordionItemBackgroundControl>.New()
                .Register(owner => owner.ItemState, out ItemStateProperty, AccordionItemState.Default)
                .Register(owner => owner.ItemType, out ItemTypeProperty, AccordionItemType.RootItem)
                .OverrideDefaultStyleKey();
        }
        public AccordionItemState ItemState {
            get { return (AccordionItemState)GetValue(ItemStateProperty); }
            set { SetValue(ItemStateProperty, value); }
        }
        public AccordionItemType ItemType {
            get { return (AccordionItemType)GetValue(ItemTypeProperty); }
            set { SetValue(ItemTypeProperty, value); }
        }
    }
}
