/*
 * Hosts a scrolling list of ScheduleGroupContainer children and forwards the shared view, visual
 * data, appointment container styles and border thicknesses to each of them. Every property's
 * change callback copies the new value into the children, and InitChildProperties copies the
 * current values into a new child, so the two must list the same settings. The explicit
 * ITimelineGroupsPanel members only pass through to base members. Code that holds the interface
 * can therefore read the vertical scroll info, the child elements and the desired size, and
 * request a new measure pass.
 */
using System;
using System.Collections.Generic;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling;

namespace DevExpress.Garsator.Scheduling.Panels
{
	public class ScheduleGroupsPanel : ItemsScrollPanelExtended<ScheduleGroupContainer>, ITimelineGroupsPanel
	{
		public static readonly DependencyProperty ViewProperty;

		public static readonly DependencyProperty VisualDataProperty;

		public static readonly DependencyProperty ItemContainerAppointmentsContainerStyleProperty;

		public static readonly DependencyProperty ItemContainerDragAppointmentsContainerStyleProperty;

		public static readonly DependencyProperty ItemContainerVerticalBorderThicknessProperty;

		public static readonly DependencyProperty ItemContainerHorizontalBorderThicknessProperty;

		public ViewBase View
		{
			get
			{
				return (ViewBase)base.GetValue(ViewProperty);
			}
			set
			{
				base.SetValue(ViewProperty, value);
			}
		}

		public TimelineViewVisualDataBase VisualData
		{
			get
			{
				return (TimelineViewVisualDataBase)base.GetValue(VisualDataProperty);
			}
			set
			{
				base.SetValue(VisualDataProperty, value);
			}
		}

		public Style ItemContainerAppointmentsContainerStyle
		{
			get
			{
				return (Style)base.GetValue(ItemContainerAppointmentsContainerStyleProperty);
			}
			set
			{
				base.SetValue(ItemContainerAppointmentsContainerStyleProperty, value);
			}
		}

		public Style ItemContainerDragAppointmentsContainerStyle
		{
			get
			{
				return (Style)base.GetValue(ItemContainerDragAppointmentsContainerStyleProperty);
			}
			set
			{
				base.SetValue(ItemContainerDragAppointmentsContainerStyleProperty, value);
			}
		}

		public double ItemContainerVerticalBorderThickness
		{
			get
			{
				return (double)base.GetValue(ItemContainerVerticalBorderThicknessProperty);
			}
			set
			{
				base.SetValue(ItemContainerVerticalBorderThicknessProperty, value);
			}
		}

		public double ItemContainerHorizontalBorderThickness
		{
			get
			{
				return (double)base.GetValue(ItemContainerHorizontalBorderThicknessProperty);
			}
			set
			{
				base.SetValue(ItemContainerHorizontalBorderThicknessProperty, value);
			}
		}

		/// <summary>
		/// Hands out the base vertical ScrollInfo to callers that know this panel only as
		/// ITimelineGroupsPanel.
		/// </summary>
		ScrollInfo ITimelineGroupsPanel.VScrollInfo
		{
			get
			{
				return base.VScrollInfo;
			}
		}

		/// <summary>
		/// Exposes the base child elements to interface callers without revealing the concrete
		/// ScheduleGroupContainer type.
		/// </summary>
		IEnumerable<FrameworkElement> ITimelineGroupsPanel.ChildrenCore
		{
			get
			{
				return base.ChildrenCore;
			}
		}

		static ScheduleGroupsPanel()
		{
			// OverrideDefaultStyleKey lets this panel type use its own default style. Both border
			// thicknesses default to 1.0, while the view, visual data and both styles default to
			// null until set or bound.
			DependencyPropertyRegistrator<ScheduleGroupsPanel>.New().OverrideDefaultStyleKey().Register((ScheduleGroupsPanel x) => x.View, out ScheduleGroupsPanel.ViewProperty, null, delegate(ScheduleGroupsPanel x, ViewBase oldValue, ViewBase newValue)
			{
				x.UpdateChildProperties(delegate(ScheduleGroupContainer child)
				{
					child.View = newValue;
				});
			}, null).Register((ScheduleGroupsPanel x) => x.VisualData, out VisualDataProperty, null, delegate(ScheduleGroupsPanel x, TimelineViewVisualDataBase oldValue, TimelineViewVisualDataBase newValue)
			{
				x.UpdateChildProperties(delegate(ScheduleGroupContainer child)
				{
					child.VisualData = newValue;
				});
			}, null).Register((ScheduleGroupsPanel x) => x.ItemContainerAppointmentsContainerStyle, out ScheduleGroupsPanel.ItemContainerAppointmentsContainerStyleProperty, null, delegate(ScheduleGroupsPanel x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(ScheduleGroupContainer child)
				{
					child.AppointmentsContainerStyle = newValue;
				});
			}, null).Register((ScheduleGroupsPanel x) => x.ItemContainerDragAppointmentsContainerStyle, out ScheduleGroupsPanel.ItemContainerDragAppointmentsContainerStyleProperty, null, delegate(ScheduleGroupsPanel x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(ScheduleGroupContainer child)
				{
					child.DragAppointmentsContainerStyle = newValue;
				});
			}, null).Register((ScheduleGroupsPanel x) => x.ItemContainerVerticalBorderThickness, out ScheduleGroupsPanel.ItemContainerVerticalBorderThicknessProperty, 1.0, delegate(ScheduleGroupsPanel d, double oldValue, double newValue)
			{
				// The panel's ItemContainer* thicknesses land on the child's Item* properties, so
				// a name here differs from the one on the child.
				d.UpdateChildProperties(delegate(ScheduleGroupContainer x)
				{
					x.ItemVerticalBorderThickness = newValue;
				});
			}, null).Register((ScheduleGroupsPanel x) => x.ItemContainerHorizontalBorderThickness, out ScheduleGroupsPanel.ItemContainerHorizontalBorderThicknessProperty, 1.0, delegate(ScheduleGroupsPanel d, double oldValue, double newValue)
			{
				d.UpdateChildProperties(delegate(ScheduleGroupContainer x)
				{
					x.ItemHorizontalBorderThickness = newValue;
				});
			}, null);
		}

		/// <summary>
		/// Copies the six forwarded settings into a new child after the base initialisation. A
		/// setting registered above but missing here would leave children created after a change on
		/// their own defaults.
		/// </summary>
		protected override void InitChildProperties(ScheduleGroupContainer child)
		{
			base.InitChildProperties(child);
			child.View = this.View;
			child.VisualData = this.VisualData;
			child.AppointmentsContainerStyle = this.ItemContainerAppointmentsContainerStyle;
			child.DragAppointmentsContainerStyle = this.ItemContainerDragAppointmentsContainerStyle;
			child.ItemVerticalBorderThickness = this.ItemContainerVerticalBorderThickness;
			child.ItemHorizontalBorderThickness = this.ItemContainerHorizontalBorderThickness;
		}

		protected override ScheduleGroupContainer CreateChildCore()
		{
			// Each child starts as a plain container; everything it needs comes from
			// InitChildProperties.
			return new ScheduleGroupContainer();
		}

		/// <summary>
		/// Reports the base DesiredSize, the size computed in the last measure pass, to interface
		/// callers.
		/// </summary>
		Size ITimelineGroupsPanel.DesiredSize
		{
			get
			{
				return base.DesiredSize;
			}
		}

		/// <summary>
		/// Lets code that holds only the interface schedule a new measure pass of this panel.
		/// </summary>
		void ITimelineGroupsPanel.InvalidateMeasure()
		{
			base.InvalidateMeasure();
		}
	}
}
