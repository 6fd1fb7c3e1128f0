/*
 * Declares four event-handler delegates for appointment items, date-time ranges, resource items
 * and work time. Each takes a sender and its own validation event-args type.
 */
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Reporting {
    public delegate void AppointmentItemsValidationEventHandler(object sender, AppointmentItemsValidationEventArgs e);
    public delegate void DateTimeRangesValidationEventHandler(object sender, DateTimeRangesValidationEventArgs e);
    public delegate void ResourceItemsValidationEventHandler(object sender, ResourceItemsValidationEventArgs e);
    public delegate void WorkTimeValidationEventHandler(object sender, WorkTimeValidationEventArgs e);
}
