/*
 * Lays out a month view as a set of MonthGroupPanel children and keeps their shared settings in
 * one place. Each MonthGroup* property set on this panel is copied into the children by its change
 * callback, and InitChildProperties copies the same values into a new child, so both paths must
 * change together when a setting is added. The panel also derives the read-only
 * AppointmentsViewport. That value comes from its own ActualHeight,
 * MonthGroupCellContainersPerPage and the month view's AppointmentMinHeight, and it is recomputed
 * when the last two change.
 */
using DevExpress.Mvvm.UI.Native;
using System;
using System.Windows;
using System.Linq.Expressions;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Collections;
using DevExpress.Garsator.Scheduling;
namespace DevExpress.Garsator.Scheduling.Panels
{
	public partial class MonthGroupsPanel : GroupsPanelBase<MonthGroupPanel>
	{
		/// <summary>
		/// Besides reaching each child as CellContainersPerPage, this value divides the panel
		/// height in UpdateAppointmentsViewport.
		/// </summary>
		public static readonly DependencyProperty MonthGroupCellContainersPerPageProperty;

		public static readonly DependencyProperty MonthGroupCellsCountProperty;

		public static readonly DependencyProperty MonthGroupAppointmentsContainerStyleProperty;

		public static readonly DependencyProperty MonthGroupDragAppointmentsContainerStyleProperty;

		public static readonly DependencyProperty MonthGroupAppointmentsDeferredRenderingProperty;

		public static readonly DependencyProperty MonthGroupAppointmentsDeferredRenderingRangeProperty;

		public static readonly DependencyProperty MonthGroupIsAppointmentsOpacityAnimationEnabledProperty;

		public static readonly DependencyProperty MonthGroupAppointmentsOpacityAnimationProperty;

		public static readonly DependencyProperty AppointmentsViewportProperty;

		/// <summary>
		/// Write key for the read-only AppointmentsViewport; only this class can set it, through
		/// the private setter.
		/// </summary>
		private static readonly DependencyPropertyKey AppointmentsViewportPropertyKey;

		public double MonthGroupCellContainersPerPage
		{
			get
			{
				return (double)base.GetValue(MonthGroupCellContainersPerPageProperty);
			}
			set
			{
				base.SetValue(MonthGroupCellContainersPerPageProperty, value);
			}
		}

		public double MonthGroupCellsCount
		{
			get
			{
				return (double)base.GetValue(MonthGroupCellsCountProperty);
			}
			set
			{
				base.SetValue(MonthGroupCellsCountProperty, value);
			}
		}

		/// <summary>
		/// Derived value that starts at 0.0 and changes only when UpdateAppointmentsViewport runs
		/// with a view present.
		/// </summary>
		public double AppointmentsViewport
		{
			get
			{
				return (double)base.GetValue(AppointmentsViewportProperty);
			}
			private set
			{
				base.SetValue(AppointmentsViewportPropertyKey, value);
			}
		}

		public Style MonthGroupAppointmentsContainerStyle
		{
			get
			{
				return (Style)base.GetValue(MonthGroupAppointmentsContainerStyleProperty);
			}
			set
			{
				base.SetValue(MonthGroupAppointmentsContainerStyleProperty, value);
			}
		}

		public Style MonthGroupDragAppointmentsContainerStyle
		{
			get
			{
				return (Style)base.GetValue(MonthGroupDragAppointmentsContainerStyleProperty);
			}
			set
			{
				base.SetValue(MonthGroupDragAppointmentsContainerStyleProperty, value);
			}
		}

		public bool MonthGroupAppointmentsDeferredRendering
		{
			get
			{
				return (bool)base.GetValue(MonthGroupAppointmentsDeferredRenderingProperty);
			}
			set
			{
				base.SetValue(MonthGroupAppointmentsDeferredRenderingProperty, value);
			}
		}

		public int MonthGroupAppointmentsDeferredRenderingRange
		{
			get
			{
				return (int)base.GetValue(MonthGroupAppointmentsDeferredRenderingRangeProperty);
			}
			set
			{
				base.SetValue(MonthGroupAppointmentsDeferredRenderingRangeProperty, value);
			}
		}

		public bool MonthGroupIsAppointmentsOpacityAnimationEnabled
		{
			get
			{
				return (bool)base.GetValue(MonthGroupIsAppointmentsOpacityAnimationEnabledProperty);
			}
			set
			{
				base.SetValue(MonthGroupIsAppointmentsOpacityAnimationEnabledProperty, value);
			}
		}

		public DoubleAnimation MonthGroupAppointmentsOpacityAnimation
		{
			get
			{
				return (DoubleAnimation)base.GetValue(MonthGroupAppointmentsOpacityAnimationProperty);
			}
			set
			{
				base.SetValue(MonthGroupAppointmentsOpacityAnimationProperty, value);
			}
		}

		static MonthGroupsPanel()
		{
			// Registers every property in one chain. Each change callback pushes the new value
			// into the child panels under the child's own property name. Defaults come from
			// DefaultValues.MonthGroupPanel, except for the two styles and the animation, which
			// default to null.
			DependencyPropertyRegistrator<MonthGroupsPanel>.New().Register((MonthGroupsPanel x) => x.MonthGroupCellContainersPerPage, out MonthGroupCellContainersPerPageProperty, DefaultValues.MonthGroupPanel.CellContainersPerPage, delegate(MonthGroupsPanel x, double oldValue, double newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.CellContainersPerPage = newValue;
				});
				// Only this setting also recomputes the viewport, because it is a divisor in the
				// formula. MonthGroupCellsCount takes no part in it, so its callback below updates
				// the children alone.
				x.UpdateAppointmentsViewport();
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupCellsCount, out MonthGroupCellsCountProperty, DefaultValues.MonthGroupPanel.CellsCount, delegate(MonthGroupsPanel x, double oldValue, double newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.CellsCount = newValue;
				});
			}, null).RegisterReadOnly((MonthGroupsPanel x) => x.AppointmentsViewport, out MonthGroupsPanel.AppointmentsViewportPropertyKey, out MonthGroupsPanel.AppointmentsViewportProperty, 0.0, null).Register((MonthGroupsPanel x) => x.MonthGroupAppointmentsContainerStyle, out MonthGroupAppointmentsContainerStyleProperty, null, delegate(MonthGroupsPanel x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.AppointmentsContainerStyle = newValue;
				});
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupDragAppointmentsContainerStyle, out MonthGroupDragAppointmentsContainerStyleProperty, null, delegate(MonthGroupsPanel x, Style oldValue, Style newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.DragAppointmentsContainerStyle = newValue;
				});
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupAppointmentsDeferredRendering, out MonthGroupAppointmentsDeferredRenderingProperty, DefaultValues.MonthGroupPanel.AppointmentsDeferredRendering, delegate(MonthGroupsPanel x, bool oldValue, bool newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.AppointmentsDeferredRendering = newValue;
				});
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupAppointmentsDeferredRenderingRange, out MonthGroupAppointmentsDeferredRenderingRangeProperty, DefaultValues.MonthGroupPanel.AppointmentsDeferredRenderingRange, delegate(MonthGroupsPanel x, int oldValue, int newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.AppointmentsDeferredRenderingRange = newValue;
				});
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupIsAppointmentsOpacityAnimationEnabled, out MonthGroupIsAppointmentsOpacityAnimationEnabledProperty, DefaultValues.MonthGroupPanel.IsAppointmentsOpacityAnimationEnabled, delegate(MonthGroupsPanel x, bool oldValue, bool newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.IsAppointmentsOpacityAnimationEnabled = newValue;
				});
			}, null).Register((MonthGroupsPanel x) => x.MonthGroupAppointmentsOpacityAnimation, out MonthGroupAppointmentsOpacityAnimationProperty, null, delegate(MonthGroupsPanel x, DoubleAnimation oldValue, DoubleAnimation newValue)
			{
				x.UpdateChildProperties(delegate(MonthGroupPanel child)
				{
					child.AppointmentsOpacityAnimation = newValue;
				});
			}, null);
		}

		protected override MonthGroupPanel CreateChildCore()
		{
			// A new child has none of the month settings yet; InitChildProperties is where they
			// are copied in.
			MonthGroupPanel monthGroupPanel = new MonthGroupPanel();
			return monthGroupPanel;
		}

		/// <summary>
		/// Copies the same eight settings that the change callbacks forward, so a child built later
		/// starts with the panel's current values. Any setting added to the static constructor
		/// chain needs a matching line here.
		/// </summary>
		protected override void InitChildProperties(MonthGroupPanel child)
		{
			base.InitChildProperties(child);
			child.CellContainersPerPage = this.MonthGroupCellContainersPerPage;
			child.CellsCount = this.MonthGroupCellsCount;
			child.AppointmentsContainerStyle = this.MonthGroupAppointmentsContainerStyle;
			child.DragAppointmentsContainerStyle = this.MonthGroupDragAppointmentsContainerStyle;
			child.AppointmentsDeferredRendering = this.MonthGroupAppointmentsDeferredRendering;
			child.AppointmentsDeferredRenderingRange = this.MonthGroupAppointmentsDeferredRenderingRange;
			child.IsAppointmentsOpacityAnimationEnabled = this.MonthGroupIsAppointmentsOpacityAnimationEnabled;
			child.AppointmentsOpacityAnimation = this.MonthGroupAppointmentsOpacityAnimation;
		}

		/// <summary>
		/// Moves the subscription from the old view to the new one, so only the current view's
		/// property changes reach this panel. Dropping the removal would leave the old view holding
		/// a reference to the panel and still triggering viewport updates.
		/// </summary>
		protected override void OnViewChanged(ViewBase oldValue, ViewBase newValue)
		{
			base.OnViewChanged(oldValue, newValue);
			if (oldValue != null)
			{
				oldValue.DependencyPropertyChanged -= OnViewDependencyPropertyChanged;
			}
			if (newValue != null)
			{
				newValue.DependencyPropertyChanged += OnViewDependencyPropertyChanged;
			}
		}

		private void OnViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Only AppointmentMinHeight matters here, because it is the only view value in the
			// viewport formula; all other view changes are ignored.
			if (e.Property == MonthView.AppointmentMinHeightProperty)
			{
                UpdateAppointmentsViewport();
			}
		}

		private void UpdateAppointmentsViewport()
		{
			// With no view there is no minimum height to divide by, so the previous viewport value
			// is kept.
			if (base.View == null)
			{
				return;
			}
			// Number of minimum-height appointment rows that fit in one cell container. For
			// example, ActualHeight 600, 6 containers per page and a minimum height of 20 give 600
			// / 6 / 20 = 5. The view must be a MonthView, or the cast throws. Because the division
			// is done in double, a zero divisor yields infinity (NaN when the height is also zero)
			// rather than an exception.
			this.AppointmentsViewport = base.ActualHeight / this.MonthGroupCellContainersPerPage / ((MonthView)base.View).AppointmentMinHeight;
		}

		protected override ItemContainerDataBinder CreateItemDataBinderCore(MonthGroupPanel child, IItemsContainerData data)
		{
			// The binder gives the bound list to the child as its CellContainers. That list must
			// be an IEnumerable<ICellContainerViewModel>, or the cast throws.
			return new ItemContainerDataBinder(child, data, delegate(FrameworkElement x, IList v)
			{
				((MonthGroupPanel)x).CellContainers = (System.Collections.Generic.IEnumerable<ICellContainerViewModel>)v;
			}, true);
		}

		private void OnSizeChanged(object d, SizeChangedEventArgs e)
		{
			// Recomputes the viewport from the panel's current ActualHeight.
			UpdateAppointmentsViewport();
		}
	}
}
