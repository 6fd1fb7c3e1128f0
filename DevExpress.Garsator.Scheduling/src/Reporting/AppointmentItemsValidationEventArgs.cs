/*
 * Event data carrying the appointments, the date-time interval and the resources to validate. All
 * three are stored as given and exposed through getters only, so handlers cannot replace them.
 * Edits to a list's contents reach the caller's list.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Reporting
{
    public class AppointmentItemsValidationEventArgs : EventArgs
    {
        IList<AppointmentItem> appointments;
        DateTimeRange dateTimeRange;
        IList<ResourceItem> resources;
        public AppointmentItemsValidationEventArgs(IList<AppointmentItem> appointments, DateTimeRange interval, IList<ResourceItem> resources) 
        {
            this.appointments = appointments;
            this.resources = resources;
            dateTimeRange = interval;
        }

        public IList<AppointmentItem> Appointments
        {
            get { return appointments; }
        }

        public DateTimeRange DateTimeRange { get { return dateTimeRange; } }


        public IList<ResourceItem> Resources { get { return resources; } }
    }
}
