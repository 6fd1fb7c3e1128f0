/*
 * Describes what a timeline groups panel exposes: vertical scroll info, desired size, child
 * elements, a minimum size for each child, measure invalidation and a Measured event.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
    public interface ITimelineGroupsPanel {
        ScrollInfo VScrollInfo { get; }
        Size DesiredSize { get; }
        IEnumerable<FrameworkElement> ChildrenCore { get; }
        double GetDesiredItemMinSize(FrameworkElement child);
        void InvalidateMeasure();
        event EventHandler Measured;
    }
}
