/*
 * Navigation control for the timeline auto-height layout, bound to an IntervalResourceViewModel
 * through a BindingController. Update re-runs when the DataContext changes or when the GoBack or
 * GoNext command properties change. Measuring uses AvailableHeight in place of the offered height
 * and reports zero height, so the control adds nothing to its parent's height.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
	using System.ComponentModel;
	using System.Windows;
	using DevExpress.Mvvm.UI;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Scheduling.VisualData;
	using IntervalResourceViewModel = DevExpress.Garsator.Scheduling.VisualData.IntervalResourceViewModel;

	public class TimelineAutoHeightNavigationPanel : Scheduling.Visual.NavigationControl {
		public static readonly DependencyProperty AvailableHeightProperty;
		public double AvailableHeight {
			get { return (double)GetValue(AvailableHeightProperty); }
			set { SetValue(AvailableHeightProperty, value); }
		}
		static TimelineAutoHeightNavigationPanel() {
			DependencyPropertyRegistrator<TimelineAutoHeightNavigationPanel>.New()
				.Register(x => x.AvailableHeight, out AvailableHeightProperty, 0.0, FrameworkPropertyMetadataOptions.AffectsMeasure);
		}
		BindingController<IntervalResourceViewModel> controller;
		public TimelineAutoHeightNavigationPanel() {
			DataContextChanged += OnChildDataContextChanged;
			// The controller calls Setup and forwards the view model's property changes. Setting
			// ViewModel here picks up a DataContext that exists at construction.
			controller = new BindingController<IntervalResourceViewModel>(Setup, OnViewModelPropertyChanged);
			controller.ViewModel = GetViewModel(DataContext);
		}
		/// <summary>
		/// This is a direct cast, so a null DataContext passes through as null and any other type
		/// throws InvalidCastException.
		/// </summary>
		IntervalResourceViewModel GetViewModel(object data) {
			return (IntervalResourceViewModel)data;
		}
		void OnChildDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			controller.ViewModel = GetViewModel(DataContext);
		}
		void Setup() {
			Update(GetViewModel(DataContext));
		}
		void OnViewModelPropertyChanged(PropertyChangedEventArgs e) {
			if(e.PropertyName == SR.IntervalResourceViewModel.GoBackCommand || e.PropertyName == SR.IntervalResourceViewModel.GoNextCommand) {
				Setup();
			}
		}
		/// <summary>
		/// Example: if offered 200x500 with an AvailableHeight of 120, the content is measured in
		/// 200x120 and the control reports a desired size of 200x0.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			var newAvSize = new Size(avSize.Width, AvailableHeight);
			return new Size(base.MeasureOverride(newAvSize).Width, 0);
		}
	}
}
