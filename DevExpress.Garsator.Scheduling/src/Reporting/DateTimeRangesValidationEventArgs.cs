/*
 * Event data holding one list of date-time ranges that is stored and returned as the same
 * instance. Handlers that add, remove or edit ranges therefore change the caller's list.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Reporting
{
    public class DateTimeRangesValidationEventArgs : EventArgs
    {
        List<DateTimeRange> dateTimeRanges;
        public DateTimeRangesValidationEventArgs(List<DateTimeRange> dateTimeRanges) 
        {
            this.dateTimeRanges = dateTimeRanges;
        }

        public List<DateTimeRange> DateTimeRanges { get { return dateTimeRanges; } }
    }
}
