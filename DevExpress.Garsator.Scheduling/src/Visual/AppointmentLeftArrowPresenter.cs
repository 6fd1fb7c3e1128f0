/*
 * Makes the shared appointment arrow presenter align its image to the left edge.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System.Windows;
    using DevExpress.Garsator.Core;

    public class AppointmentLeftArrowPresenter : AppointmentArrowPresenterBase {
        protected override HorizontalAlignment ImageAlignment { get { return HorizontalAlignment.Left; } }
    }
}
