/*
 * Declares a Control that only holds settings for a timeline group and cannot take focus. The
 * settings are the view, its timeline visual data, styles for the appointments and
 * drag-appointments containers, and vertical and horizontal item border thicknesses. None of the
 * properties is registered with a change callback, so setting one runs no code in this class; any
 * effect depends on whatever reads the values.
 */
using DevExpress.Utils;
using DevExpress.Utils.Helpers;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineAutoHeightGroupPanelBase : Control {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty VisualDataProperty;
		public static readonly DependencyProperty AppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty ItemVerticalBorderThicknessProperty;
		public static readonly DependencyProperty ItemHorizontalBorderThicknessProperty;

		public ViewBase View { get { return (ViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public TimelineViewVisualDataBase VisualData { get { return (TimelineViewVisualDataBase)GetValue(VisualDataProperty); } set { SetValue(VisualDataProperty, value); } }
		public Style AppointmentsContainerStyle { get { return (Style)GetValue(AppointmentsContainerStyleProperty); } set { SetValue(AppointmentsContainerStyleProperty, value); } }
		public Style DragAppointmentsContainerStyle { get { return (Style)GetValue(DragAppointmentsContainerStyleProperty); } set { SetValue(DragAppointmentsContainerStyleProperty, value); } }
		public double ItemVerticalBorderThickness { get { return (double)GetValue(ItemVerticalBorderThicknessProperty); } set { SetValue(ItemVerticalBorderThicknessProperty, value); } }
		public double ItemHorizontalBorderThickness { get { return (double)GetValue(ItemHorizontalBorderThicknessProperty); } set { SetValue(ItemHorizontalBorderThicknessProperty, value); } }

		/// <summary>
		/// FocusableProperty metadata is overridden to false for this type and its subclasses, so
		/// an instance cannot receive focus unless Focusable is set back to true on it. Both styles
		/// default to null via default(Style), and both thicknesses default to 1, the same defaults
		/// GroupsPanelBase uses for its container thicknesses.
		/// </summary>
		static TimelineAutoHeightGroupPanelBase() {
			DependencyPropertyRegistrator<TimelineAutoHeightGroupPanelBase>.New()
				.OverrideMetadata(UIElement.FocusableProperty, false)
				.Register(x => x.View, out ViewProperty, null)
				.Register(x => x.VisualData, out VisualDataProperty, null)
				.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, default(Style))
				.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, default(Style))
				.Register(x => x.ItemVerticalBorderThickness, out ItemVerticalBorderThicknessProperty, 1d)
				.Register(x => x.ItemHorizontalBorderThickness, out ItemHorizontalBorderThicknessProperty, 1d);
		}
	}
}
