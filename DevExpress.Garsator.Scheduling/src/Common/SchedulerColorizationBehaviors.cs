/*
 * Applies brushes from the scheduler's brush provider to navigation buttons, header controls and
 * month cells. The base behavior runs the abstract Update on attach, on every data-context change,
 * and whenever the scheduler's ActualBrushProvider changes. It watches the provider through a
 * SchedulerProvider that it creates on attach and disposes on detach. Each Update reads the
 * resource from the data context and writes every brush through SetAssociatedObjectValue. That
 * method leaves alone any value that comes from a binding or from a source other than defaults or
 * inheritance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Common {
	public abstract class SchedulerColorizationBehaviorBase<T> : Behavior<T> where T : FrameworkElement, INotifyDependencyPropertyChanged {
		/// <summary>
		/// Watches the scheduler of the associated object; created in OnAttached and disposed in
		/// OnDetaching, so it lives exactly as long as the attachment.
		/// </summary>
		SchedulerProvider<T> schedulerProvider;
		protected IBrushProvider BrushProvider {
			// Null when the behavior is detached or the element has no scheduler; every Update
			// returns early in that case and leaves the brushes unchanged.
			get { return AssociatedObject != null ? SchedulerControl.GetScheduler(AssociatedObject)?.ActualBrushProvider : null; }
		}
		protected override void OnAttached() {
			base.OnAttached();
			// The setup callback subscribes to the scheduler's ActualBrushProvider property by
			// name, so replacing the brush provider re-runs Update.
			this.schedulerProvider = new SchedulerProvider<T>(AssociatedObject, x => {
				x.BindOneWay(null, new string[] { SchedulerControl.ActualBrushProviderProperty.Name }, (x1, v) => Update(), null, true);
			});
			AssociatedObject.DataContextChanged += OnDataContextChanged;
			// The first Update applies brushes at attach instead of waiting for the first change.
			Update();
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			schedulerProvider.Dispose();
			AssociatedObject.DataContextChanged -= OnDataContextChanged;
		}
		protected virtual void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			Update();
		}
		protected void SetAssociatedObjectValue(DependencyProperty property, object value) {
			var valueSource = DependencyPropertyHelper.GetValueSource(AssociatedObject, property);
			var isBoundProperty = BindingOperations.IsDataBound(AssociatedObject, property);
			// Values from defaults, the default style and its triggers, or inheritance count as
			// replaceable; a local value, an application style, a trigger or a template value
			// wins. Example: a button with Background set in markup keeps that background.
			var isDefaultProperty = valueSource.BaseValueSource == BaseValueSource.Default ||
											valueSource.BaseValueSource == BaseValueSource.DefaultStyle ||
											valueSource.BaseValueSource == BaseValueSource.DefaultStyleTrigger ||
											valueSource.BaseValueSource == BaseValueSource.Inherited;
			// SetCurrentValue changes the effective value without replacing its source, so a style
			// or binding applied later can still take over.
			if (isDefaultProperty && !isBoundProperty)
				AssociatedObject.SetCurrentValue(property, value);
		}
		protected abstract void Update();
	}
	public class SchedulerNavigationButtonColorizationBehavior : SchedulerColorizationBehaviorBase<SchedulerButton> {
		protected override void Update() {
			if (AssociatedObject == null)
				return;
			IBrushProvider brushProvider = this.BrushProvider;
			if (AssociatedObject == null || brushProvider == null)
				return;
			// Resource is null when the data context is not an IIntervalResource; the null is
			// passed on to the brush provider as is.
			ResourceItem resource = (AssociatedObject.DataContext as IIntervalResource)?.Resource;
			SetAssociatedObjectValue(Control.ForegroundProperty, brushProvider.GetNavigationButtonNormalForeground(resource, AssociatedObject));
			SetAssociatedObjectValue(Control.BackgroundProperty, brushProvider.GetNavigationButtonNormalBackground(resource, AssociatedObject));
			SetAssociatedObjectValue(Control.BorderBrushProperty, brushProvider.GetNavigationButtonNormalBorderBrush(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.HoverForegroundProperty, brushProvider.GetNavigationButtonHoverForeground(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.HoverBackgroundProperty, brushProvider.GetNavigationButtonHoverBackground(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.HoverBorderBrushProperty, brushProvider.GetNavigationButtonHoverBorderBrush(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.PressedForegroundProperty, brushProvider.GetNavigationButtonPressedForeground(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.PressedBackgroundProperty, brushProvider.GetNavigationButtonPressedBackground(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.PressedBorderBrushProperty, brushProvider.GetNavigationButtonPressedBorderBrush(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.DisabledBackgroundProperty, brushProvider.GetNavigationButtonDisabledBackground(resource, AssociatedObject));
			SetAssociatedObjectValue(SchedulerButton.DisabledBorderBrushProperty, brushProvider.GetNavigationButtonDisabledBorderBrush(resource, AssociatedObject));
		}
	}
	public class SchedulerHeaderControlColorizationBehavior : SchedulerColorizationBehaviorBase<HeaderControl> {
		protected override void OnAttached() {
			base.OnAttached();
			// Only date headers expose IsToday, so other header controls skip this subscription.
			if (AssociatedObject is DateHeaderControl)
				((DateHeaderControl)AssociatedObject).DependencyPropertyChanged += OnDependencyPropertyChanged;
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			if (AssociatedObject is DateHeaderControl)
				((DateHeaderControl)AssociatedObject).DependencyPropertyChanged -= OnDependencyPropertyChanged;
		}
		protected override void Update() {
			if (AssociatedObject == null)
				return;
			IBrushProvider brushProvider = this.BrushProvider;
			if (AssociatedObject == null || brushProvider == null)
				return;
			ResourceItem resource = (AssociatedObject.DataContext as IIntervalResource)?.Resource;
			// Headers that are not date headers count as not today and get the regular header
			// brushes.
			bool IsToday = (AssociatedObject as DateHeaderControl)?.IsToday ?? false;
			SetAssociatedObjectValue(Control.ForegroundProperty, IsToday ? brushProvider.GetHeaderTodayForeground(resource, AssociatedObject) : brushProvider.GetHeaderForeground(resource, AssociatedObject));
			SetAssociatedObjectValue(Control.BackgroundProperty, IsToday ? brushProvider.GetHeaderTodayBackground(resource, AssociatedObject) : brushProvider.GetHeaderBackground(resource, AssociatedObject));
			SetAssociatedObjectValue(Control.BorderBrushProperty, IsToday ? brushProvider.GetHeaderTodayBorderBrush(resource, AssociatedObject) : brushProvider.GetHeaderBorderBrush(resource, AssociatedObject));
		}
		void OnDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Date changes can move a header in or out of today, so the today brushes are swapped
			// in or out on each IsToday change.
			if (e.Property == DateHeaderControl.IsTodayProperty) Update();
		}
	}
	public class SchedulerMonthCellColorizationBehavior : SchedulerColorizationBehaviorBase<CellControl> {
		protected override void OnAttached() {
			base.OnAttached();
			// Do runs the lambda only when AssociatedObject is non-null.
			AssociatedObject.Do(x => x.DependencyPropertyChanged += OnDependencyPropertyChanged);
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			AssociatedObject.Do(x => x.DependencyPropertyChanged -= OnDependencyPropertyChanged);
		}
		protected override void Update() {
			if (AssociatedObject == null)
				return;
			IBrushProvider brushProvider = this.BrushProvider;
			if (brushProvider == null)
				return;
			// Month cells take their resource from an ISelectableInterval data context; any other
			// context gives a null resource.
			var resource = (AssociatedObject.DataContext as ISelectableInterval)?.Resource;
			SetAssociatedObjectValue(TextBlock.ForegroundProperty, brushProvider.GetCellForegroundBrush(resource, AssociatedObject));
		}
		void OnDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Re-applies the cell brush when Foreground changes; SetAssociatedObjectValue still
			// skips the write when the new value comes from a non-default source.
			if (e.Property == TextBlock.ForegroundProperty) Update();
		}
	}
}
