// Stand-in for the control suite's typed trigger condition of its drop-down button base (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class DropDownButtonBaseTriggerExtension : TypedTriggerBaseExtension {
    }
}
