/*
 * Displays an appointment's description text and draws an optional horizontal separator line
 * across its top edge. Two providers feed it: the view-model provider follows
 * Appointment.Description, and the control provider reports the owning appointment control and
 * changes to its ActualShowDescription. Both paths cache their value in a field and call the
 * parameterless Update, which derives visibility and text from the two cached values together.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using DevExpress.Garsator.Scheduling.Internal;
	using DevExpress.Garsator.Scheduling.Themes;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Mvvm.Native;
	public class AppointmentDescriptionPresenter : FastTextBlock, INotifyDependencyPropertyChanged {
		public static readonly DependencyProperty SeparatorThicknessProperty;
		public static readonly DependencyProperty SeparatorBrushProperty;
		static AppointmentDescriptionPresenter() {
			DependencyPropertyRegistrator<AppointmentDescriptionPresenter>.New()
				.Register(x => x.SeparatorThickness, out SeparatorThicknessProperty, 1d, x => x.UpdateSeparatorPen())
				.Register(x => x.SeparatorBrush, out SeparatorBrushProperty, (System.Windows.Media.Brush)null, x => x.UpdateSeparatorPen());
		}
		public double SeparatorThickness {
			get { return (double)GetValue(SeparatorThicknessProperty); }
			set { SetValue(SeparatorThicknessProperty, value); }
		}
		public Brush SeparatorBrush {
			get { return (System.Windows.Media.Brush)GetValue(SeparatorBrushProperty); }
			set { SetValue(SeparatorBrushProperty, value); }
		}
		Pen separatorPen;
		readonly AppointmentViewModelProvider<AppointmentDescriptionPresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentDescriptionPresenter> acProvider;
		string aptDescription;
		bool acShowDescription;
		public AppointmentDescriptionPresenter() {
			// Binds the path Appointment → Description; a value that is not a string is cached as
			// null and so hides the presenter.
			vmProvider = new AppointmentViewModelProvider<AppointmentDescriptionPresenter>(this,
			   binder => {
				   binder.BindOneWay(null, new string[] { SR.AppointmentViewModel.Appointment, "Description" },
					   (x, v) => {
						   x.aptDescription = v as string;
						   x.Update();
					   }, null);

			   },
			   null);
			// The first callback receives the control when it becomes available; the second
			// filters its property changes down to ActualShowDescription.
			acProvider = new AppointmentControlProvider<AppointmentDescriptionPresenter>(this,
				(x) => {
					Update(x);
				}, (x, e) => {
					if (e.Property == AppointmentControlBase.ActualShowDescriptionProperty)
						Update(x);
				});
			// With the default null brush this leaves separatorPen null, so no separator is drawn
			// until a SeparatorBrush is set.
			UpdateSeparatorPen();
		}
		#region INotifyDependencyPropertyChanged
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		/// <summary>
		/// Re-raises every dependency property change as the DependencyPropertyChanged event, after
		/// base handling.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
		}
		#endregion
		protected override void OnRender(System.Windows.Media.DrawingContext context) {
			if (separatorPen != null) {
				// The line is centred at y = thickness / 2 so the whole stroke lies inside the top
				// edge; a thickness of 1 gives y = 0.5 and covers 0 to 1. It is drawn before
				// base.OnRender, so the text paints over it.
				context.DrawLine(separatorPen, new Point(0, SeparatorThickness / 2), new Point(RenderSize.Width, SeparatorThickness / 2));
			}
			base.OnRender(context);
		}
		void UpdateSeparatorPen() {
			// A missing brush or a thickness of zero or less removes the separator entirely.
			if (SeparatorBrush == null || SeparatorThickness <= 0)
				separatorPen = null;
			else
				separatorPen = new Pen(SeparatorBrush, SeparatorThickness);
			this.InvalidateVisual();
		}
		void Update(AppointmentControlBase ac) {
			acShowDescription = ac.ActualShowDescription;
			Update();
		}
		#region View
		void Update() {
			// Visible only when the control allows descriptions and the text is non-empty; Text is
			// still assigned when the presenter is collapsed.
			bool isVisible = acShowDescription && !string.IsNullOrEmpty(aptDescription);
			Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
			Text = aptDescription;
		}
		#endregion
	}
}
