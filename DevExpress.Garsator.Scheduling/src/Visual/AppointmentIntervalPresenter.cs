/*
 * Lays out a left arrow image, a text block and a right arrow image in one row to describe an
 * appointment's time span against the interval currently visible. The view-model provider supplies
 * Appointment.Interval and VisibleInterval. The control provider supplies show flags, arrow
 * sources, all-day text and format strings. Every change caches its value in a field and then runs
 * Update. Update sets the arrows first and the text second, because UpdateText reads the arrow
 * visibilities. MeasureOverride and ArrangeOverride place the three children horizontally with
 * Space between them.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Markup;
	using System.Windows.Media;
	using DevExpress.Garsator.Scheduling.Common.Async;
	using DevExpress.Garsator.Scheduling.Internal;
	using DevExpress.Garsator.Scheduling.Themes;
	using DevExpress.Garsator.Scheduling.Themes.Internal;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Mvvm.Native;
	using DevExpress.Mvvm;
	[ContentProperty]
	public class AppointmentIntervalPresenter : Panel, INotifyDependencyPropertyChanged {
		#region Dependency properties
		public static readonly DependencyProperty SpaceProperty;
		public static readonly DependencyProperty FontFamilyProperty;
		public static readonly DependencyProperty FontStyleProperty;
		public static readonly DependencyProperty FontWeightProperty;
		public static readonly DependencyProperty FontStretchProperty;
		public static readonly DependencyProperty FontSizeProperty;
		public static readonly DependencyProperty ForegroundProperty;
		static AppointmentIntervalPresenter() {
			// Space affects measure only. The font properties reuse TextElement's identifiers and
			// defaults, and only Foreground has a change callback.
			DependencyPropertyRegistrator<AppointmentIntervalPresenter>.New()
				.Register(x => x.Space, out SpaceProperty, 3.0, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.AddOwner(x => x.FontFamily, out FontFamilyProperty, TextElement.FontFamilyProperty, (FontFamily)TextElement.FontFamilyProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontStyle, out FontStyleProperty, TextElement.FontStyleProperty, (FontStyle)TextElement.FontStyleProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontWeight, out FontWeightProperty, TextElement.FontWeightProperty, (FontWeight)TextElement.FontWeightProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontStretch, out FontStretchProperty, TextElement.FontStretchProperty, (FontStretch)TextElement.FontStretchProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.FontSize, out FontSizeProperty, TextElement.FontSizeProperty, (double)TextElement.FontSizeProperty.DefaultMetadata.DefaultValue)
				.AddOwner(x => x.Foreground, out ForegroundProperty, TextElement.ForegroundProperty, (Brush)TextElement.ForegroundProperty.DefaultMetadata.DefaultValue,
					x => x.OnForegroundChanged());
		}
		public double Space {
			get { return (double)GetValue(SpaceProperty); }
			set { SetValue(SpaceProperty, value); }
		}
		public FontFamily FontFamily {
			get { return (FontFamily)GetValue(FontFamilyProperty); }
			set { SetValue(FontFamilyProperty, value); }
		}
		public FontStyle FontStyle {
			get { return (FontStyle)GetValue(FontStyleProperty); }
			set { SetValue(FontStyleProperty, value); }
		}
		public FontWeight FontWeight {
			get { return (FontWeight)GetValue(FontWeightProperty); }
			set { SetValue(FontWeightProperty, value); }
		}
		public FontStretch FontStretch {
			get { return (FontStretch)GetValue(FontStretchProperty); }
			set { SetValue(FontStretchProperty, value); }
		}
		public double FontSize {
			get { return (double)GetValue(FontSizeProperty); }
			set { SetValue(FontSizeProperty, value); }
		}
		public Brush Foreground {
			get { return (Brush)GetValue(ForegroundProperty); }
			set { SetValue(ForegroundProperty, value); }
		}
		#endregion
		#region Fields
		/// <summary>
		/// Extra width added to every measured width, after the children and spacing.
		/// </summary>
		const double rightMargin = 2;
		readonly AppointmentViewModelProvider<AppointmentIntervalPresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentIntervalPresenter> acProvider;
		DateTimeRange aptInterval, aptVisibleInterval;
		bool acShowInterval, acShowArrows;
		System.Windows.Media.ImageSource acLeftArrowImageSource, acRightArrowImageSource;
		string acAllDayText, acIntervalStringFormat, acFullIntervalStringFormat;
		Image leftImage, rightImage;
		FastTextBlock text;
		public AppointmentIntervalPresenter() {
			InitImages();
			InitText();
			// Both bindings default to DateTimeRange.Empty and trigger a full Update on each
			// change.
			vmProvider = new AppointmentViewModelProvider<AppointmentIntervalPresenter>(this,
			   binder => {
				   binder.BindOneWay(null, new string[] { SR.AppointmentViewModel.Appointment, "Interval" },
					   (x, v) => {
						   x.aptInterval = (DateTimeRange)v;
						   Update();
					   }, DateTimeRange.Empty)
					.BindOneWay(null, new string[] { SR.AppointmentViewModel.VisibleInterval },
					   (x, v) => {
						   aptVisibleInterval = (DateTimeRange)v;
						   Update();
					   }, DateTimeRange.Empty);

			   },
			   null);
			acProvider = new AppointmentControlProvider<AppointmentIntervalPresenter>(this,
				(x) => {
					Update(x);
				}, (x, e) => {
					// Only these control properties affect output, and any of them re-reads all
					// cached control values at once.
					if (e.Property == AppointmentControlBase.ActualShowIntervalProperty ||
						e.Property == AppointmentControlBase.ActualShowArrowImagesProperty || 
						e.Property == AppointmentControlBase.LeftArrowImageSourceProperty || 
						e.Property == AppointmentControlBase.RightArrowImageSourceProperty || 
						e.Property == AgendaAppointmentControl.ActualAllDayTextProperty || 
						e.Property == AppointmentControlBase.ActualIntervalStringFormatProperty || 
						e.Property == AppointmentControlBase.ActualFullIntervalStringFormatProperty)
						Update(x);
				});
		}
		#region INotifyDependencyPropertyChanged
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
		}
		#endregion
		#endregion
		#region View
		void Update(AppointmentControlBase ac) {
			acShowInterval = ac.ActualShowInterval;
			acShowArrows = ac.ActualShowArrowImages;
			acLeftArrowImageSource = ac.LeftArrowImageSource;
			acRightArrowImageSource = ac.RightArrowImageSource;
			// All-day text comes only from AgendaAppointmentControl. For other controls the field
			// stays as it was (null at first), so the all-day case then shows no text.
			if(ac is AgendaAppointmentControl)
				acAllDayText = ((AgendaAppointmentControl)ac).ActualAllDayText;
			acIntervalStringFormat = ac.ActualIntervalStringFormat;
			acFullIntervalStringFormat = ac.ActualFullIntervalStringFormat;
			Update();
		}
		void Update() {
			// While hidden, arrows and text are left stale; the next Update that finds
			// acShowInterval true recomputes both from the cached fields.
			if (!acShowInterval) {
				Visibility = System.Windows.Visibility.Collapsed;
				return;
			}
			Visibility = System.Windows.Visibility.Visible;
			UpdateArrows();
			UpdateText();
		}
		void UpdateArrows() {
			// With arrows off, both images collapse and their sources are left unchanged.
			// UpdateText then treats the appointment as unclipped on either side unless it spans
			// the whole visible interval.
			if (!acShowArrows) {
				leftImage.Visibility = System.Windows.Visibility.Collapsed;
				rightImage.Visibility = System.Windows.Visibility.Collapsed;
				return;
			}
			leftImage.Source = acLeftArrowImageSource;
			rightImage.Source = acRightArrowImageSource;
			// An arrow shows on each side where the appointment extends past the visible interval.
			// For appointment 9:00–11:00 and visible 10:00–12:00, the left arrow shows and the
			// right one is hidden.
			leftImage.Visibility = aptInterval.Start < aptVisibleInterval.Start ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
			rightImage.Visibility = aptInterval.End > aptVisibleInterval.End ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
		}
		void UpdateText() {
			// Checked first: an appointment covering the whole visible interval, even one clipped
			// on both sides, shows the all-day text instead of any dates.
			if (aptInterval.Start <= aptVisibleInterval.Start && aptInterval.End >= aptVisibleInterval.End) {
				text.Visibility = !string.IsNullOrEmpty(acAllDayText) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
				text.Text = acAllDayText;
				return;
			}
			// The appointment is clipped on the left, so only its end is formatted; in the
			// 9:00–11:00 against 10:00–12:00 example the format receives 11:00.
			if (leftImage.Visibility == System.Windows.Visibility.Visible) {
				text.Visibility = !string.IsNullOrEmpty(acIntervalStringFormat) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
				text.Text = DevExpress.Garsator.Scheduling.Internal.FormatHelper.SafeStringFormat(acIntervalStringFormat, aptInterval.End);
				return;
			}
			// The appointment is clipped on the right only, so only its start is formatted.
			if (rightImage.Visibility == System.Windows.Visibility.Visible) {
				text.Visibility = !string.IsNullOrEmpty(acIntervalStringFormat) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
				text.Text = DevExpress.Garsator.Scheduling.Internal.FormatHelper.SafeStringFormat(acIntervalStringFormat, aptInterval.Start);
				return;
			}
			// No clipping is shown, so the full format receives both start and end as arguments 0
			// and 1. In every branch an empty format collapses the text but Text is still
			// assigned.
			text.Visibility = !string.IsNullOrEmpty(acFullIntervalStringFormat) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
			text.Text = DevExpress.Garsator.Scheduling.Internal.FormatHelper.SafeStringFormat(acFullIntervalStringFormat, aptInterval.Start, aptInterval.End);
		}
		void InitImages() {
			// Fixed 16×16 boxes with Stretch.None and Fant scaling; collapsed images measure to
			// zero width, which the layout code relies on.
			leftImage = new Image() { Width = 16, Height = 16, Stretch = Stretch.None };
			rightImage = new Image() { Width = 16, Height = 16, Stretch = Stretch.None };
			RenderOptions.SetBitmapScalingMode(leftImage, BitmapScalingMode.Fant);
			RenderOptions.SetBitmapScalingMode(rightImage, BitmapScalingMode.Fant);
			Children.Add(leftImage);
			Children.Add(rightImage);
		}
		void InitText() {
			text = new FastTextBlock();
			Children.Add(text);
		}
		/// <summary>
		/// Reads the inherited foreground through TextBlock's accessor and tints leftImage with it.
		/// A brush that is not a SolidColorBrush falls back to black.
		/// </summary>
		void OnForegroundChanged() {
			Brush brush = TextBlock.GetForeground(this);
			Color color = Colors.Black;
			if(brush is SolidColorBrush) {
				color = ((SolidColorBrush)brush).Color;
			}
			DevExpress.Garsator.Bars.ImageColorizer.SetColor(leftImage, color);
		}
		/// <summary>
		/// Images are measured unconstrained and the text gets the width left over, clamped at 0.
		/// Space is added only next to visible images, and the result is capped at the available
		/// size. For example, with 100 available, images 16 each, text 50 and Space 3, the width is
		/// 16+16+50+3+3+2 = 90.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			leftImage.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			rightImage.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			double availableWidth = Math.Max(0, avSize.Width - leftImage.DesiredSize.Width - rightImage.DesiredSize.Width);
			text.Measure(new Size(availableWidth, avSize.Height));
			double width = leftImage.DesiredSize.Width + rightImage.DesiredSize.Width + text.DesiredSize.Width;
			if (leftImage.Visibility == System.Windows.Visibility.Visible)
				width += Space;
			if (rightImage.Visibility == System.Windows.Visibility.Visible)
				width += Space;
			width += rightMargin;
			double height = Math.Max(Math.Max(leftImage.DesiredSize.Height, rightImage.DesiredSize.Height), text.DesiredSize.Height);
			if (width > avSize.Width)
				width = avSize.Width;
			if (height > avSize.Height)
				height = avSize.Height;
			return new Size(width, height);
		}
		/// <summary>
		/// Each child is centred vertically with Math.Floor so it lands on whole pixels, and the
		/// method returns finalSize rather than the measured size.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			double leftImageY = Math.Max(0, Math.Floor((finalSize.Height - leftImage.DesiredSize.Height) / 2));
			double rightImageY = Math.Max(0, Math.Floor((finalSize.Height - rightImage.DesiredSize.Height) / 2));
			double textY = Math.Max(0, Math.Floor((finalSize.Height - text.DesiredSize.Height) / 2));
			double leftImageX = 0;
			// Text starts after the left image plus Space, or at 0 when that image has no width.
			double textX = leftImage.DesiredSize.Width > 0 ? leftImage.DesiredSize.Width + Space : 0;
			// Addition binds tighter than '>', so the test is (textX + text width) > 0. With a
			// left image of 16, Space 3 and text 50, textX is 19 and the right image sits at 72.
			double rightImageX = textX + text.DesiredSize.Width > 0 ? textX + text.DesiredSize.Width + Space : 0;
			leftImage.Arrange(new Rect(new Point(leftImageX, leftImageY), leftImage.DesiredSize));
			rightImage.Arrange(new Rect(new Point(rightImageX, rightImageY), rightImage.DesiredSize));
			text.Arrange(new Rect(new Point(textX, textY), text.DesiredSize));
			return finalSize;
		}
		#endregion
	}
}
