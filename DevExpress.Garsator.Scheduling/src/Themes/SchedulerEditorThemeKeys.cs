/*
 * Template keys for the label, resource and status editors, each with an item template and a
 * non-editable template.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
	public enum SchedulerEditorThemeKeys {
		AppointmentLabelEdit_ItemTemplate,
		AppointmentLabelEdit_EditNonEditableTemplate,

		AppointmentResourceEdit_ItemTemplate,
		AppointmentResourceEdit_EditNonEditableTemplate,

		AppointmentStatusEdit_ItemTemplate,
		AppointmentStatusEdit_EditNonEditableTemplate
	}
}
