/*
 * Casts message-box icon values between WPF and core enums by their integer value, with no check
 * on the number.
 */
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram.Native {
    static class MessageBoxExtensions  {
        public static MessageBoxImage ToPlatformIcon(this MessageBoxImageKind icon) {
            return (MessageBoxImage)icon;
        }
        public static MessageBoxImageKind ToCoreIcon(this MessageBoxImage icon) {
            return (MessageBoxImageKind)icon;
        }
    }
}
