/*
 * Declares a templated control for back and next buttons whose commands and visibilities come from
 * an IntervalResourceViewModel. Update copies the view model's two commands onto the dependency
 * properties. It then shows each button only when its command exists, so the template can bind to
 * both without knowing the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
	public class NavigationControl : Control {
		public static readonly DependencyProperty GoBackCommandProperty;
		public static readonly DependencyProperty GoNextCommandProperty;
		public static readonly DependencyProperty BackButtonVisibilityProperty;
		public static readonly DependencyProperty NextButtonVisibilityProperty;
		public ICommand GoBackCommand {
			get { return (ICommand)GetValue(GoBackCommandProperty); }
			set { SetValue(GoBackCommandProperty, value); }
		}
		public ICommand GoNextCommand {
			get { return (ICommand)GetValue(GoNextCommandProperty); }
			set { SetValue(GoNextCommandProperty, value); }
		}
		public Visibility BackButtonVisibility {
			get { return (Visibility)GetValue(BackButtonVisibilityProperty); }
			set { SetValue(BackButtonVisibilityProperty, value); }
		}
		public Visibility NextButtonVisibility {
			get { return (Visibility)GetValue(NextButtonVisibilityProperty); }
			set { SetValue(NextButtonVisibilityProperty, value); }
		}
		/// <summary>
		/// Defaults are null commands with both buttons visible; Update replaces them once it gets
		/// a view model.
		/// </summary>
		static NavigationControl() {
			DependencyPropertyRegistrator<NavigationControl>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.GoBackCommand, out GoBackCommandProperty, (ICommand)null)
				.Register(x => x.GoNextCommand, out GoNextCommandProperty, (ICommand)null)
				.Register(x => x.BackButtonVisibility, out BackButtonVisibilityProperty, Visibility.Visible)
				.Register(x => x.NextButtonVisibility, out NextButtonVisibilityProperty, Visibility.Visible);
		}
		IntervalResourceViewModel ViewModel { get; set; }
		/// <summary>
		/// A null view model is stored but returns early, so the commands and visibilities from the
		/// previous view model stay in place.
		/// </summary>
		internal void Update(IntervalResourceViewModel viewModel) {
			ViewModel = viewModel;
			if(viewModel == null) return;
			GoBackCommand = ViewModel.GoBackCommand;
			GoNextCommand = ViewModel.GoNextCommand;
			// Visibility is derived from the values just assigned, so it matches the commands the
			// template sees.
			BackButtonVisibility = CreateVisibility(GoBackCommand);
			NextButtonVisibility = CreateVisibility(GoNextCommand);
		}
		/// <summary>
		/// A missing command collapses its button rather than hiding it, so it takes no layout
		/// space.
		/// </summary>
		Visibility CreateVisibility(ICommand command) {
			if(command == null) return Visibility.Collapsed;
			return Visibility.Visible;
		}
	}
}
