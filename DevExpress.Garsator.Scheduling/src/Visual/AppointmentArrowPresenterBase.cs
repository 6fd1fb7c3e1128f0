/*
 * Draws a one-sided arrow marker for an appointment that runs past the visible range: a 16x16
 * image at one edge plus an optional text beside it. Subclasses pick the side through
 * ImageAlignment. One provider feeds the appointment's interval and visible interval from the view
 * model. A second copies the flags, images and string formats from the appointment control into
 * fields. Both paths end in Update, which sets visibility, text and image source. MeasureOverride
 * and ArrangeOverride then place the image at the chosen edge and the text inward from it,
 * separated by Space.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Scheduling.Internal;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	[ContentProperty]
	public abstract class AppointmentArrowPresenterBase : Panel, INotifyDependencyPropertyChanged {
		public static readonly DependencyProperty SpaceProperty;
		/// <summary>
		/// Space affects measure, so changing the gap re-runs layout. The foreground override
		/// recolors the image whenever the inherited text foreground changes.
		/// </summary>
		static AppointmentArrowPresenterBase() {
			DependencyPropertyRegistrator<AppointmentArrowPresenterBase>.New()
				.Register(x => x.Space, out SpaceProperty, 3d, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.OverrideMetadata(TextBlock.ForegroundProperty, x => x.OnForegroundChanged()); ;
		}
		public double Space {
			get { return (double)GetValue(SpaceProperty); }
			set { SetValue(SpaceProperty, value); }
		}
		readonly AppointmentViewModelProvider<AppointmentArrowPresenterBase> vmProvider;
		readonly AppointmentControlProvider<AppointmentArrowPresenterBase> acProvider;
		protected AppointmentArrowPresenterBase() {
			// Image and text are created before the providers because every provider callback ends
			// in Update, which writes to both children.
			InitImage();
			InitText();
			vmProvider = new AppointmentViewModelProvider<AppointmentArrowPresenterBase>(this,
				binder => {
					// Each binding stores its value in a field and calls Update, so visibility
					// follows the view model. Both fields start as DateTimeRange.Empty.
					binder
						.BindOneWay(null, new string[] { SR.AppointmentViewModel.VisibleInterval },
							(x, v) => { aptVisibleInterval = (DateTimeRange)v; Update(); }, DateTimeRange.Empty, true)
						.BindOneWay(null, new string[] { SR.AppointmentViewModel.Appointment, "Interval" },
							(x, v) => { aptInterval = (DateTimeRange)v; Update(); }, DateTimeRange.Empty, true);
				}, null
			);
			acProvider = new AppointmentControlProvider<AppointmentArrowPresenterBase>(this,
				x => { Update(x); },
				(x, e) => {
					// Only these control properties refresh the marker; changes to any other
					// property are ignored.
					if(ReferenceEquals(e.Property, AppointmentControlBase.ActualShowArrowImagesProperty) ||
						ReferenceEquals(e.Property, AppointmentControlBase.LeftArrowImageSourceProperty) ||
						ReferenceEquals(e.Property, AppointmentControlBase.RightArrowImageSourceProperty) ||
						ReferenceEquals(e.Property, AppointmentControl.ActualLeftArrowTextStringFormatProperty) ||
						ReferenceEquals(e.Property, AppointmentControl.ActualRightArrowTextStringFormatProperty) ||
						ReferenceEquals(e.Property, AppointmentControlBase.ActualShowIntervalProperty)
					) Update(x);
				});
		}
		protected abstract HorizontalAlignment ImageAlignment { get; }
		/// <summary>
		/// Copies the control's state into fields so Update can run the same way from either
		/// provider. The string formats are read only from an AppointmentControl; other controls
		/// leave them at their previous values, which start as null.
		/// </summary>
		void Update(AppointmentControlBase ac) {
			this.acShowArrows = ac.ActualShowArrowImages;
			this.acShowInterval = ac.ActualShowInterval;
			this.acLeftArrowImageSource = ac.LeftArrowImageSource;
			this.acRightArrowImageSource = ac.RightArrowImageSource;
			if(ac is AppointmentControl) {
				this.acLeftArrowTextStringFormat = ((AppointmentControl)ac).ActualLeftArrowTextStringFormat;
				this.acRightArrowTextStringFormat = ((AppointmentControl)ac).ActualRightArrowTextStringFormat;
			}
			Update();
		}
		/// <summary>
		/// Example for the left side: an appointment starting at 9:00 with the visible range
		/// starting at 10:00 makes the marker Visible. The text is cleared whenever the control
		/// shows the interval itself.
		/// </summary>
		void Update() {
			if(!acShowArrows) { Visibility = Visibility.Collapsed; return; }
			if(ImageAlignment == HorizontalAlignment.Left) {
				Visibility = aptInterval.Start < aptVisibleInterval.Start ? Visibility.Visible : Visibility.Collapsed;
				text.Text = acShowInterval ? null : FormatHelper.SafeStringFormat(acLeftArrowTextStringFormat, aptInterval.Start);
				image.Source = acLeftArrowImageSource;
			} else {
				Visibility = aptInterval.End > aptVisibleInterval.End ? Visibility.Visible : Visibility.Collapsed;
				// A missing view model or appointment counts as not all-day.
				bool allDay = vmProvider.AppointmentViewModel?.Appointment?.AllDay ?? false;
				// For all-day appointments, one day is subtracted from End, so an end at the
				// midnight after the last day is shown as that last day.
				text.Text = acShowInterval ? null : FormatHelper.SafeStringFormat(acRightArrowTextStringFormat,
					allDay ? aptInterval.End.AddDays(-1) : aptInterval.End);
				image.Source = acRightArrowImageSource;
			}
		}
		Image image;
		FastTextBlock text;
		DateTimeRange aptInterval;
		DateTimeRange aptVisibleInterval;
		bool acShowInterval;
		bool acShowArrows;
		ImageSource acLeftArrowImageSource;
		ImageSource acRightArrowImageSource;
		string acLeftArrowTextStringFormat;
		string acRightArrowTextStringFormat;
		void InitImage() {
			image = new Image() {
				Width = 16,
				Height = 16,
				Stretch = Stretch.None
			};
			RenderOptions.SetBitmapScalingMode(image, System.Windows.Media.BitmapScalingMode.NearestNeighbor);
			ImageColorizer.SetIsEnabled(image, true);
			Children.Add(image);
			// The panel never shrinks below the image's size.
			MinWidth = image.Width;
			MinHeight = image.Height;
		}
		void InitText() {
			text = new FastTextBlock();
			Children.Add(text);
		}
		/// <summary>
		/// Example: width 100, image 16, Space 3 gives 81 for text. If the text wants 50, it gets
		/// 81, textWidth becomes 53 and the result is 69 wide. If it wants 90, it is measured at
		/// zero and the result is 16 wide.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			image.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			text.InvalidateBeforeMeasure();
			double textWidth = 0d;
			double availableTextWidth = Math.Max(0d, avSize.Width - image.DesiredSize.Width - Space);
			// The text either gets room for its full preferred width or is dropped by being
			// measured at zero size.
			if(availableTextWidth == 0d || availableTextWidth < text.MostDesiredSize.Value.Width) {
				text.Measure(new Size(0, 0));
			} else {
				text.Measure(new Size(availableTextWidth, avSize.Height));
				textWidth = text.DesiredSize.Width + Space;
			}
			Size size = new Size(image.DesiredSize.Width + textWidth, Math.Max(image.DesiredSize.Height, text.DesiredSize.Height));
			// A finite available size caps the result; an infinite one does not.
			if(!double.IsPositiveInfinity(avSize.Width) && size.Width > avSize.Width) size.Width = avSize.Width;
			if(!double.IsPositiveInfinity(avSize.Height) && size.Height > avSize.Height) size.Height = avSize.Height;
			return size;
		}
		protected override Size ArrangeOverride(Size avSize) {
			// Only Left and Right are supported; any other alignment throws.
			if(ImageAlignment != HorizontalAlignment.Left && ImageAlignment != HorizontalAlignment.Right) throw new NotSupportedException();
			// Floor keeps the centered image on a whole-pixel vertical offset.
			double imageVertical = Math.Floor((avSize.Height - image.DesiredSize.Height) / 2d);
			if(ImageAlignment == HorizontalAlignment.Left)
				image.Arrange(new Rect(new Point(0, imageVertical), image.DesiredSize));
			else
				image.Arrange(new Rect(new Point(avSize.Width - image.DesiredSize.Width, imageVertical), image.DesiredSize));
			if(text.DesiredSize.Width > 0d) {
				double textVertical = Math.Floor((avSize.Height - text.DesiredSize.Height) / 2d);
				if(ImageAlignment == HorizontalAlignment.Left)
					text.Arrange(new Rect(new Point(image.DesiredSize.Width + Space, textVertical), text.DesiredSize));
				else
					text.Arrange(new Rect(new Point(avSize.Width - image.DesiredSize.Width - text.DesiredSize.Width - Space, textVertical), text.DesiredSize));
			} else {
				// Zero width means measure dropped the text, so it gets an empty rect.
				text.Arrange(new Rect());
			}
			return avSize;
		}
		void OnForegroundChanged() {
			Brush foreground = TextBlock.GetForeground(this);
			Color color = Colors.Black;
			// Any brush other than a solid color leaves the image colored black.
			if(foreground is SolidColorBrush)
				color = ((SolidColorBrush)foreground).Color;
			ImageColorizer.SetColor(image, color);
		}
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		/// <summary>
		/// Every dependency property change is passed on to DependencyPropertyChanged subscribers
		/// after the base handling.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
		}
	}
}
