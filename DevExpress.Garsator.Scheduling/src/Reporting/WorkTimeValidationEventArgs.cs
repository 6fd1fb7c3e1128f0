/*
 * Event data for a resource's work times within a date-time interval, and unlike the other
 * argument types here it does not derive from EventArgs. WorkTime treats the shared list as a
 * single range.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Reporting
{
    public class WorkTimeValidationEventArgs
    {
        List<TimeSpanRange> timeSpanRanges;
        DateTimeRange dateTimeRange;
        ResourceItem resource;
        public WorkTimeValidationEventArgs(List<TimeSpanRange> workTimes, DateTimeRange timeInterval, ResourceItem resource) 
        {
            this.timeSpanRanges = workTimes;
            this.dateTimeRange = timeInterval;
            this.resource = resource;
        }

        public DateTimeRange DateTimeRange { get { return dateTimeRange; } }
        public ResourceItem Resource { get { return resource; } }
        public TimeSpanRange WorkTime
        {
            // Reading returns the first range, or TimeSpanRange.Zero when the list is empty.
            get 
            {
                if (timeSpanRanges.Count > 0)
                    return timeSpanRanges[0];
                else
                    return TimeSpanRange.Zero;
            }
            // Clear followed by Add leaves WorkTimes with exactly one element, even if it held
            // several before.
            set
            {
                timeSpanRanges.Clear();
                timeSpanRanges.Add(value);
            }
        }
        public List<TimeSpanRange> WorkTimes
        {
            get { return timeSpanRanges; }
        }
    }
}
