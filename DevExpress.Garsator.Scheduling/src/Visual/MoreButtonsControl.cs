/*
 * Declares a templated control with no logic of its own for a pair of up and down buttons. A
 * template can bind to two commands and to a visibility for each button. The control only holds
 * these values; whoever sets the commands also decides the visibilities.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Scheduling.Visual {
	public class MoreButtonsControl : Control {
		public static readonly DependencyProperty GoUpCommandProperty;
		public static readonly DependencyProperty GoDownCommandProperty;
		public static readonly DependencyProperty UpButtonVisibilityProperty;
		public static readonly DependencyProperty DownButtonVisibilityProperty;
		public ICommand GoUpCommand {
			get { return (ICommand)GetValue(GoUpCommandProperty); }
			set { SetValue(GoUpCommandProperty, value); }
		}
		public ICommand GoDownCommand {
			get { return (ICommand)GetValue(GoDownCommandProperty); }
			set { SetValue(GoDownCommandProperty, value); }
		}
		public Visibility UpButtonVisibility {
			get { return (Visibility)GetValue(UpButtonVisibilityProperty); }
			set { SetValue(UpButtonVisibilityProperty, value); }
		}
		public Visibility DownButtonVisibility {
			get { return (Visibility)GetValue(DownButtonVisibilityProperty); }
			set { SetValue(DownButtonVisibilityProperty, value); }
		}
		/// <summary>
		/// Registers the default style key so the theme supplies the template. Commands default to
		/// null and both buttons start visible, so a button with no command still shows unless
		/// hidden explicitly.
		/// </summary>
		static MoreButtonsControl() {
			DependencyPropertyRegistrator<MoreButtonsControl>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.GoUpCommand, out GoUpCommandProperty, (ICommand)null)
				.Register(x => x.GoDownCommand, out GoDownCommandProperty, (ICommand)null)
				.Register(x => x.UpButtonVisibility, out UpButtonVisibilityProperty, Visibility.Visible)
				.Register(x => x.DownButtonVisibility, out DownButtonVisibilityProperty, Visibility.Visible);
		}
	}
}
