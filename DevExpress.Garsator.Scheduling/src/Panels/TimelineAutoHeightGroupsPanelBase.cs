/*
 * Abstract panel that hosts TimelineAutoHeightGroupPanelBase children and forwards the view,
 * visual data, appointment container styles and border thicknesses to them. Change callbacks
 * update the children when a value changes, and InitChildProperties does so for new children. It
 * implements ITimelineGroupsPanel explicitly by passing each call on to its base members. For
 * GetDesiredItemMinSize, it casts the child to the group panel type and hands it to its own
 * overload.
 */
using DevExpress.Mvvm.UI.Native;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq.Expressions;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling;
namespace DevExpress.Garsator.Scheduling.Panels
{
	public abstract class TimelineAutoHeightGroupsPanelBase : ItemsContainerPanel<TimelineAutoHeightGroupPanelBase>, ITimelineGroupsPanel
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
		/// Each callback copies the new value into the children. Both border thicknesses default to
		/// 1.0, and the view, visual data and two styles default to null.
		/// </summary>
		static TimelineAutoHeightGroupsPanelBase()
		{
			DependencyPropertyRegistrator<TimelineAutoHeightGroupsPanelBase>.New().OverrideDefaultStyleKey().Register((TimelineAutoHeightGroupsPanelBase x) => x.View, out TimelineAutoHeightGroupsPanelBase.ViewProperty, null, delegate(TimelineAutoHeightGroupsPanelBase x, ViewBase oldValue, ViewBase newValue)
			{
				x.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase child)
				{
					child.View = newValue;
				});
			}, null).Register((TimelineAutoHeightGroupsPanelBase x) => x.VisualData, out TimelineAutoHeightGroupsPanelBase.VisualDataProperty, null, delegate(TimelineAutoHeightGroupsPanelBase x, TimelineViewVisualDataBase oldValue, TimelineViewVisualDataBase newValue)
			{
				x.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase child)
				{
					child.VisualData = newValue;
				});
			}, null).Register((TimelineAutoHeightGroupsPanelBase x) => x.ItemContainerAppointmentsContainerStyle, out TimelineAutoHeightGroupsPanelBase.ItemContainerAppointmentsContainerStyleProperty, null, delegate(TimelineAutoHeightGroupsPanelBase x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase child)
				{
					child.AppointmentsContainerStyle = newValue;
				});
			}, null).Register((TimelineAutoHeightGroupsPanelBase x) => x.ItemContainerDragAppointmentsContainerStyle, out TimelineAutoHeightGroupsPanelBase.ItemContainerDragAppointmentsContainerStyleProperty, null, delegate(TimelineAutoHeightGroupsPanelBase x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase child)
				{
					child.DragAppointmentsContainerStyle = newValue;
				});
			}, null).Register((TimelineAutoHeightGroupsPanelBase x) => x.ItemContainerVerticalBorderThickness, out TimelineAutoHeightGroupsPanelBase.ItemContainerVerticalBorderThicknessProperty, 1.0, delegate(TimelineAutoHeightGroupsPanelBase d, double oldValue, double newValue)
			{
				// The panel's ItemContainer* thickness values are stored on the child's Item*
				// properties.
				d.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase x)
				{
					x.ItemVerticalBorderThickness = newValue;
				});
			}, null).Register((TimelineAutoHeightGroupsPanelBase x) => x.ItemContainerHorizontalBorderThickness, out TimelineAutoHeightGroupsPanelBase.ItemContainerHorizontalBorderThicknessProperty, 1.0, delegate(TimelineAutoHeightGroupsPanelBase d, double oldValue, double newValue)
			{
				d.UpdateChildProperties(delegate(TimelineAutoHeightGroupPanelBase x)
				{
					x.ItemHorizontalBorderThickness = newValue;
				});
			}, null);
		}

		/// <summary>
		/// Hands out the base vertical ScrollInfo to callers that use this panel through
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
		/// Exposes the base child elements as plain FrameworkElements to interface callers.
		/// </summary>
		IEnumerable<FrameworkElement> ITimelineGroupsPanel.ChildrenCore
		{
			get
			{
				return base.ChildrenCore;
			}
		}

		/// <summary>
		/// Copies the six forwarded settings into a new child after the base initialisation. Keep
		/// it in step with the static constructor so that children created after a change start
		/// with the current values.
		/// </summary>
		protected override void InitChildProperties(TimelineAutoHeightGroupPanelBase child)
		{
			base.InitChildProperties(child);
			child.View = this.View;
			child.VisualData = this.VisualData;
			child.AppointmentsContainerStyle = this.ItemContainerAppointmentsContainerStyle;
			child.DragAppointmentsContainerStyle = this.ItemContainerDragAppointmentsContainerStyle;
			child.ItemVerticalBorderThickness = this.ItemContainerVerticalBorderThickness;
			child.ItemHorizontalBorderThickness = this.ItemContainerHorizontalBorderThickness;
		}

		/// <summary>
		/// The as cast passes null for any element that is not a TimelineAutoHeightGroupPanelBase.
		/// In that case the overload receives null, instead of the call throwing here.
		/// </summary>
		double ITimelineGroupsPanel.GetDesiredItemMinSize(FrameworkElement child)
		{
			return this.GetDesiredItemMinSize(child as TimelineAutoHeightGroupPanelBase);
		}

		/// <summary>
		/// Lets code that holds only the interface schedule a new measure pass of this panel.
		/// </summary>
		void ITimelineGroupsPanel.InvalidateMeasure()
		{
			base.InvalidateMeasure();
		}

		/// <summary>
		/// Protected, so only derived panels can be created.
		/// </summary>
		protected TimelineAutoHeightGroupsPanelBase()
		{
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
	}
}
