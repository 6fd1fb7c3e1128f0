/*
 * Reports whether the mouse is over the left, top, right or bottom area of an appointment.
 */
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public interface IResizableAppointment {
		bool IsMouseOverLeftArea();
		bool IsMouseOverTopArea();
		bool IsMouseOverRightArea();
		bool IsMouseOverBottomArea();
	}
}
