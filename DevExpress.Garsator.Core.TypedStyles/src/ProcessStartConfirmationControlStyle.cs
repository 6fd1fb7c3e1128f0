/*
 * Typed style for ProcessStartConfirmationControl that declares no properties; it only overrides
 * GetTargetType to aim the user control style at that control.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class ProcessStartConfirmationControlStyle : UserControlStyle {
		protected override Type GetTargetType() {
			return typeof(ProcessStartConfirmationControl);
		}
	}
}
