/*
 * Exposes a read-only FlyoutControl, so a caller can reach an object's flyout without knowing the
 * object's concrete type.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors.Flyout;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Visual {
    public interface IAppointmentFlyoutProvider {
        FlyoutControl Flyout { get; }
    }
}
