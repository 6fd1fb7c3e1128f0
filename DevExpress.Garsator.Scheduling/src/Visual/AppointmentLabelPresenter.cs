/*
 * Draws an appointment's label as a filled ellipse and shows or collapses it depending on the
 * hosting appointment control. Two providers feed it: the view model provider's binder calls
 * Update when the view model's label or Brush path changes, and the control provider re-evaluates
 * when the host control is reported or its ActualShowLabel property changes. Update asks the
 * scheduler's brush provider for the label brush and uses it as Fill. The shape is visible only
 * when a brush came back and the host allows labels.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Shapes;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.Native;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Scheduling.Common;
	using DevExpress.Garsator.Utils;
	using DevExpress.Garsator.Scheduling;
	using System.Linq.Expressions;

	public class AppointmentLabelPresenter : Shape, INotifyDependencyPropertyChanged {
		public static readonly DependencyProperty DataProperty;

		readonly AppointmentViewModelProvider<AppointmentLabelPresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentLabelPresenter> acProvider;

		/// <summary>
		/// Whether the host control permits a label. It starts false, so any Update that runs
		/// before a host control is reported collapses the shape.
		/// </summary>
		bool acShowLabel;

		public Geometry Data {
			get { return (Geometry)GetValue(DataProperty); }
			set { SetValue(DataProperty, value); }
		}

		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;

		static AppointmentLabelPresenter() {
			// Stroke defaults to a 1-unit black outline, and Stretch.Fill scales the geometry to
			// the element's size. Data is registered to affect measure and arrange, so replacing
			// it re-lays out the shape.
			DependencyPropertyRegistrator<AppointmentLabelPresenter>.New()
				.OverrideMetadata(RenderOptions.BitmapScalingModeProperty, BitmapScalingMode.HighQuality)
				.OverrideMetadata(RenderOptions.EdgeModeProperty, EdgeMode.Unspecified)
				.Register(d => d.Data, out DataProperty, null, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange)
				.OverrideMetadata(Shape.StrokeProperty, Brushes.Black)
				.OverrideMetadata(Shape.StrokeThicknessProperty, 1d)
				.OverrideMetadata(Shape.StretchProperty, Stretch.Fill);
		}

		/// <summary>
		/// A null Data falls back to an empty geometry, so the shape has nothing to draw.
		/// </summary>
		protected override Geometry DefiningGeometry => Data ?? Geometry.Empty;

		public AppointmentLabelPresenter() {
			InitGeometry();
			vmProvider = new AppointmentViewModelProvider<AppointmentLabelPresenter>(this, binder => {
				binder.BindOneWay(null, new string[] {
					SR.AppointmentViewModel.Label,
					"Brush"
				}, (x, v) => x.Update(), Brushes.White, true);
			});
			acProvider = new AppointmentControlProvider<AppointmentLabelPresenter>(this, x => Update(x), (x, e) => {
			if(e.Property == AgendaAppointmentControl.ActualShowLabelProperty)
				Update(x);
			});
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			// Forwards every dependency-property change to DependencyPropertyChanged subscribers,
			// after base handling.
			base.OnPropertyChanged(e);
			if(DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
		}

		void Update(AppointmentControlBase ac) {
			// Non-agenda hosts always allow the label; agenda hosts defer to their ActualShowLabel
			// value.
			if(ac is AgendaAppointmentControl)
				acShowLabel = ((AgendaAppointmentControl)ac).ActualShowLabel;
			else
				acShowLabel = true;
			Update();
		}

		void Update() {
			SchedulerControl scheduler = SchedulerControl.GetScheduler(this);
			// If the scheduler, its brush provider or the view model is missing, Fill is cleared
			// but Visibility keeps its previous value.
			if(scheduler == null || scheduler.ActualBrushProvider == null ||
			vmProvider.AppointmentViewModel == null)
				Fill = null;
			else {
				AppointmentItem appointment = vmProvider.AppointmentViewModel.Appointment;
				AppointmentLabelItem label = vmProvider.AppointmentViewModel.Label;
				Brush brush = scheduler.ActualBrushProvider.GetLabelBrush(appointment, label, null, this);
				Fill = brush;
				// Collapsed when the host hides labels or the brush provider returned null.
				Visibility = acShowLabel && Fill != null ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		void InitGeometry() {
			// With Stretch.Fill the ellipse's bounds are scaled to the render size, so only its
			// proportions matter: equal radii give a circle in a square box. SetCurrentValue
			// leaves Data's value source untouched, so a style or binding can still replace the
			// geometry.
			var geometry = new EllipseGeometry() { Center = new Point(0.5, 0.5), RadiusX = 1, RadiusY = 1 };
			this.SetCurrentValue(DataProperty, geometry);
		}
	}
}
