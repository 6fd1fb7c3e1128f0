/*
 * Defines two group panels that share all behaviour of TimelineAutoHeightGroupPanelBase and differ
 * only in their default style key.
 */
using DevExpress.Garsator.Scheduling.Native;
using System.Windows;
using DevExpress.Garsator.Scheduling.Visual;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Themes;
using DevExpress.Garsator.Scheduling.Native.Priority;
using DevExpress.Garsator.Bars;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Entities;
using DevExpress.Garsator.Scheduling.Commands;
using DevExpress.Garsator.Bars.Native;
using DevExpress.Utils.Extensions;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Diagnostics.Core;
using DevExpress.Garsator.Scheduling.Panels;
using Orientation = System.Windows.Controls.Orientation;

namespace DevExpress.Garsator.Scheduling.Panels
{
	public class ScheduleGroupContainer : TimelineAutoHeightGroupPanelBase
	{
		/// <summary>
		/// Overriding the default style key lets themes give this panel its own style, separate
		/// from the base panel's.
		/// </summary>
		static ScheduleGroupContainer() {
			DependencyPropertyRegistrator<ScheduleGroupContainer>.New().OverrideDefaultStyleKey();
		}
	}
	public class TimelineAutoHeightGroupPanel : TimelineAutoHeightGroupPanelBase
	{
		static TimelineAutoHeightGroupPanel()
		{
			// The same style key override, so the timeline group panel is styled apart from
			// ScheduleGroupContainer.
			DependencyPropertyRegistrator<TimelineAutoHeightGroupPanel>.New().OverrideDefaultStyleKey();
		}
	}
}
