/*
 * Empty trigger extension for ProcessStartConfirmationControl; all behavior comes from
 * UserControlTriggerExtension.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class ProcessStartConfirmationControlTriggerExtension : UserControlTriggerExtension {
	}
}
