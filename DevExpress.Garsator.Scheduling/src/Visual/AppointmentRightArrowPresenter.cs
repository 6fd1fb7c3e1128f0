/*
 * Makes the shared appointment arrow presenter align its image to the right edge.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
    using System.Windows;
    using DevExpress.Garsator.Core;

    public class AppointmentRightArrowPresenter : AppointmentArrowPresenterBase {
        protected override HorizontalAlignment ImageAlignment { get { return HorizontalAlignment.Right; } }
    }
}
