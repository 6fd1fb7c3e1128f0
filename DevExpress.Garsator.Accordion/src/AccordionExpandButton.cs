/*
 * A toggle button for accordion items that carries three dependency properties, item state, item
 * type and a right-side flag, for its style and template to read. The static constructor registers
 * them and switches the button to a default style keyed by its own type.
 */
using System.Windows;
namespace DevExpress.Garsator.Accordion {
	public class AccordionExpandButton : System.Windows.Controls.Primitives.ToggleButton {
/// <summary>
/// Each Register call fills its out field with the new property, with defaults Default, RootItem
/// and false. OverrideDefaultStyleKey makes WPF look up this type's theme style instead of the
/// ToggleButton one.
/// </summary>
static AccordionExpandButton() { DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<DevExpress.Garsator.Accordion.AccordionExpandButton>.New().Register<AccordionItemState>((System.Linq.Expressions.Expression<System.Func<DevExpress.Garsator.Accordion.AccordionExpandButton, AccordionItemState>>)(x => x.ItemState), out ItemStateProperty, AccordionItemState.Default, default(System.Nullable<FrameworkPropertyMetadataOptions>)).Register<AccordionItemType>((System.Linq.Expressions.Expression<System.Func<DevExpress.Garsator.Accordion.AccordionExpandButton, AccordionItemType>>)(x => x.ItemType), out ItemTypeProperty, AccordionItemType.RootItem, default(System.Nullable<FrameworkPropertyMetadataOptions>)).Register<System.Boolean>((System.Linq.Expressions.Expression<System.Func<DevExpress.Garsator.Accordion.AccordionExpandButton, System.Boolean>>)(x => x.IsRightExpandButton), out IsRightExpandButtonProperty, false, default(System.Nullable<FrameworkPropertyMetadataOptions>)).OverrideDefaultStyleKey();
 }
public AccordionExpandButton() {
}
/// <summary>
/// WPF bindings and styles set the value without calling this setter, so any logic added here would
/// be skipped.
/// </summary>
public AccordionItemState ItemState {
get { return (AccordionItemState)GetValue(ItemStateProperty); }
set { SetValue(ItemStateProperty, value); }
}
public AccordionItemType ItemType {
get { return (AccordionItemType)GetValue(ItemTypeProperty); }
set { SetValue(ItemTypeProperty, value); }
}
public bool IsRightExpandButton
{
get { return (bool)GetValue(IsRightExpandButtonProperty); }
set { SetValue(IsRightExpandButtonProperty, value); }
}

#pragma warning disable 0109
/// <summary>
/// Assigned only through the out parameters in the static constructor.
/// </summary>
public static readonly DependencyProperty ItemStateProperty;
public static readonly DependencyProperty ItemTypeProperty;
public static readonly DependencyProperty IsRightExpandButtonProperty;
#pragma warning restore 0109
	}
}
