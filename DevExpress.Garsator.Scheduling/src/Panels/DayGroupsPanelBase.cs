/*
 * Copies a set of day-group display settings from the panel onto each of its TChild children and
 * exposes scrolling through IScrollPanel. The settings cover cell counts, appointment container
 * styles, deferred rendering, separators, opacity animation and the time indicator. Each setting
 * is a dependency property whose change callback hands a child setter to UpdateChildProperties,
 * while InitChildProperties writes all current values onto a child passed to it, so both paths
 * must list the same properties. No scroll state is held here: all four IScrollPanel getters
 * forward to the inherited aggregator, and measuring defers to the base panel before calling
 * InvalidateScrollViewer.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	/// <summary>
	/// TChild must derive from DayGroupPanelBase, and the base class also requires a GroupPanelBase
	/// that implements IScrollPanel, so DayGroupPanelBase has to satisfy both constraints for this
	/// to compile. Because the class is generic, each static field below exists once per closed
	/// type, so every TChild gets its own set of registered properties with
	/// DayGroupsPanelBase&lt;TChild&gt; as owner.
	/// </summary>
	public abstract class DayGroupsPanelBase<TChild> : GroupsPanelBase<TChild>, IScrollPanel where TChild : DayGroupPanelBase {
		/// <summary>
		/// These identifiers are readonly and are assigned only through the out parameters of the
		/// Register calls in the static constructor.
		/// </summary>
		public static readonly DependencyProperty DayGroupCellContainersPerPageProperty;
		public static readonly DependencyProperty DayGroupCellsCountProperty;
		public static readonly DependencyProperty DayGroupAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DayGroupDragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DayGroupAppointmentsDeferredRenderingProperty;
		public static readonly DependencyProperty DayGroupAppointmentsDeferredRenderingRangeProperty;
		public static readonly DependencyProperty DayGroupShowSeparatorsProperty;
		public static readonly DependencyProperty DayGroupSeparatorTemplateProperty;
		public static readonly DependencyProperty DayGroupIsAppointmentsOpacityAnimationEnabledProperty;
		public static readonly DependencyProperty DayGroupAppointmentsOpacityAnimationProperty;
		public static readonly DependencyProperty DayGroupShowTimeIndicatorProperty;
		public static readonly DependencyProperty DayGroupShowTimeIndicatorOverAppointmentProperty;
		public static readonly DependencyProperty DayGroupTimeIndicatorPositionProperty;

		/// <summary>
		/// Each wrapper goes through GetValue and SetValue so that styles, bindings and the change
		/// callbacks all see one value. Each cast must match the type registered for that property:
		/// the deferred rendering range is int, while both cell counts and the time indicator
		/// position are double.
		/// </summary>
		public double DayGroupCellContainersPerPage { get { return (double)GetValue(DayGroupCellContainersPerPageProperty); } set { SetValue(DayGroupCellContainersPerPageProperty, value); } }
		public double DayGroupCellsCount { get { return (double)GetValue(DayGroupCellsCountProperty); } set { SetValue(DayGroupCellsCountProperty, value); } }
		public Style DayGroupAppointmentsContainerStyle { get { return (Style)GetValue(DayGroupAppointmentsContainerStyleProperty); } set { SetValue(DayGroupAppointmentsContainerStyleProperty, value); } }
		public Style DayGroupDragAppointmentsContainerStyle { get { return (Style)GetValue(DayGroupDragAppointmentsContainerStyleProperty); } set { SetValue(DayGroupDragAppointmentsContainerStyleProperty, value); } }
		public bool DayGroupAppointmentsDeferredRendering { get { return (bool)GetValue(DayGroupAppointmentsDeferredRenderingProperty); } set { SetValue(DayGroupAppointmentsDeferredRenderingProperty, value); } }
		public int DayGroupAppointmentsDeferredRenderingRange { get { return (int)GetValue(DayGroupAppointmentsDeferredRenderingRangeProperty); } set { SetValue(DayGroupAppointmentsDeferredRenderingRangeProperty, value); } }
		public bool DayGroupShowSeparators { get { return (bool)GetValue(DayGroupShowSeparatorsProperty); } set { SetValue(DayGroupShowSeparatorsProperty, value); } }
		public DataTemplate DayGroupSeparatorTemplate { get { return (DataTemplate)GetValue(DayGroupSeparatorTemplateProperty); } set { SetValue(DayGroupSeparatorTemplateProperty, value); } }
		public bool DayGroupIsAppointmentsOpacityAnimationEnabled { get { return (bool)GetValue(DayGroupIsAppointmentsOpacityAnimationEnabledProperty); } set { SetValue(DayGroupIsAppointmentsOpacityAnimationEnabledProperty, value); } }
		public DoubleAnimation DayGroupAppointmentsOpacityAnimation { get { return (DoubleAnimation)GetValue(DayGroupAppointmentsOpacityAnimationProperty); } set { SetValue(DayGroupAppointmentsOpacityAnimationProperty, value); } }
		public bool DayGroupShowTimeIndicator { get { return (bool)GetValue(DayGroupShowTimeIndicatorProperty); } set { SetValue(DayGroupShowTimeIndicatorProperty, value); } }
		public bool DayGroupShowTimeIndicatorOverAppointment { get { return (bool)GetValue(DayGroupShowTimeIndicatorOverAppointmentProperty); } set { SetValue(DayGroupShowTimeIndicatorOverAppointmentProperty, value); } }
		public double DayGroupTimeIndicatorPosition { get { return (double)GetValue(DayGroupTimeIndicatorPositionProperty); } set { SetValue(DayGroupTimeIndicatorPositionProperty, value); } }

		/// <summary>
		/// Registers thirteen properties in one chain. Defaults come from
		/// DefaultValues.DayGroupPanel, except the two container styles, the separator template and
		/// the opacity animation, which default to null. Each callback ignores oldValue and
		/// forwards newValue to the child property of the same name without the DayGroup prefix.
		/// For example, setting DayGroupShowSeparators to false runs child.ShowSeparators = false
		/// through UpdateChildProperties.
		/// </summary>
		static DayGroupsPanelBase() {
			DependencyPropertyRegistrator<DayGroupsPanelBase<TChild>>.New()
				.Register(x => x.DayGroupCellContainersPerPage, out DayGroupCellContainersPerPageProperty, DefaultValues.DayGroupPanel.CellContainersPerPage, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.CellContainersPerPage = newValue))
				.Register(x => x.DayGroupCellsCount, out DayGroupCellsCountProperty, DefaultValues.DayGroupPanel.CellsCount, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.CellsCount = newValue))
				.Register(x => x.DayGroupAppointmentsContainerStyle, out DayGroupAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AppointmentsContainerStyle = newValue))
				.Register(x => x.DayGroupDragAppointmentsContainerStyle, out DayGroupDragAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.DragAppointmentsContainerStyle = newValue))
				.Register(x => x.DayGroupAppointmentsDeferredRendering, out DayGroupAppointmentsDeferredRenderingProperty, DefaultValues.DayGroupPanel.AppointmentsDeferredRendering, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AppointmentsDeferredRendering = newValue))
				.Register(x => x.DayGroupAppointmentsDeferredRenderingRange, out DayGroupAppointmentsDeferredRenderingRangeProperty, DefaultValues.DayGroupPanel.AppointmentsDeferredRenderingRange, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AppointmentsDeferredRenderingRange = newValue))
				.Register(x => x.DayGroupShowSeparators, out DayGroupShowSeparatorsProperty, DefaultValues.DayGroupPanel.ShowSeparators, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ShowSeparators = newValue))
				.Register(x => x.DayGroupSeparatorTemplate, out DayGroupSeparatorTemplateProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.SeparatorTemplate = newValue))
				.Register(x => x.DayGroupIsAppointmentsOpacityAnimationEnabled, out DayGroupIsAppointmentsOpacityAnimationEnabledProperty, DefaultValues.DayGroupPanel.IsAppointmentsOpacityAnimationEnabled, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.IsAppointmentsOpacityAnimationEnabled = newValue))
				.Register(x => x.DayGroupAppointmentsOpacityAnimation, out DayGroupAppointmentsOpacityAnimationProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AppointmentsOpacityAnimation = newValue))
				.Register(x => x.DayGroupShowTimeIndicator, out DayGroupShowTimeIndicatorProperty, DefaultValues.DayGroupPanel.ShowTimeIndicator, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ShowTimeIndicator = newValue))
				.Register(x => x.DayGroupShowTimeIndicatorOverAppointment, out DayGroupShowTimeIndicatorOverAppointmentProperty, DefaultValues.DayGroupPanel.ShowTimeIndicatorOverAppointment, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ShowTimeIndicatorOverAppointment = newValue))
				.Register(x => x.DayGroupTimeIndicatorPosition, out DayGroupTimeIndicatorPositionProperty, DefaultValues.DayGroupPanel.TimeIndicatorPosition, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.TimeIndicatorPosition = newValue));
		}

		/// <summary>
		/// Both arguments go straight to the base constructor; this class declares no instance
		/// fields of its own.
		/// </summary>
		protected DayGroupsPanelBase(Func<object, IList> getItemsSource, System.Linq.Expressions.Expression<Func<object, IList>> itemsSourcePropertyName)
			: base(getItemsSource, itemsSourcePropertyName) {
		}

		/// <summary>
		/// The base values (View and the two border thicknesses from GroupsPanelBase) are applied
		/// first, then the thirteen day-group values. This list must stay in step with the
		/// callbacks in the static constructor: a property pushed by a callback but missing here
		/// would not be copied onto a child passed to this method.
		/// </summary>
		protected override void InitChildProperties(TChild child) {
			base.InitChildProperties(child);
			child.CellContainersPerPage = DayGroupCellContainersPerPage;
			child.CellsCount = DayGroupCellsCount;
			child.AppointmentsContainerStyle = DayGroupAppointmentsContainerStyle;
			child.DragAppointmentsContainerStyle = DayGroupDragAppointmentsContainerStyle;
			child.AppointmentsDeferredRendering = DayGroupAppointmentsDeferredRendering;
			child.AppointmentsDeferredRenderingRange = DayGroupAppointmentsDeferredRenderingRange;
			child.ShowSeparators = DayGroupShowSeparators;
			child.SeparatorTemplate = DayGroupSeparatorTemplate;
			child.IsAppointmentsOpacityAnimationEnabled = DayGroupIsAppointmentsOpacityAnimationEnabled;
			child.AppointmentsOpacityAnimation = DayGroupAppointmentsOpacityAnimation;
			child.ShowTimeIndicator = DayGroupShowTimeIndicator;
			child.ShowTimeIndicatorOverAppointment = DayGroupShowTimeIndicatorOverAppointment;
			child.TimeIndicatorPosition = DayGroupTimeIndicatorPosition;
		}
		/// <summary>
		/// The desired size from base.MeasureOverride is returned unchanged. InvalidateScrollViewer
		/// is called only after the base measure returns, so it runs once per measure pass
		/// following the base layout work for avSize.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			Size desiredSize = base.MeasureOverride(avSize);
			InvalidateScrollViewer();
			return desiredSize;
		}
		/// <summary>
		/// The four explicit IScrollPanel members keep no state here and forward to the inherited
		/// aggregator. The cast throws InvalidCastException if aggregator does not implement
		/// IScrollPanel, and a null aggregator leads to a NullReferenceException on member access.
		/// </summary>
		ScrollInfo IScrollPanel.PrivateHScrollInfo {
			get {
				return ((IScrollPanel)aggregator).PrivateHScrollInfo;
			}
		}
		ScrollInfo IScrollPanel.PrivateVScrollInfo {
			get {
				return ((IScrollPanel)aggregator).PrivateVScrollInfo;
			}
		}
		ScrollInfo IScrollPanel.HScrollInfo {
			get {
				return ((IScrollPanel)aggregator).HScrollInfo;
			}
		}
		ScrollInfo IScrollPanel.VScrollInfo {
			get {
				return ((IScrollPanel)aggregator).VScrollInfo;
			}
		}
	}
}
