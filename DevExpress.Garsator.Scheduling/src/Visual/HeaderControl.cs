/*
 * Abstract ContentControl base for scheduler headers. The four border flags and Orientation are
 * inheritable attached properties, so a container can set them once for every header below it.
 * ContentTransform is derived from Orientation and ContentOrientation and rotates content whose
 * direction differs from the header's. Every property change is re-raised through
 * DependencyPropertyChanged. On each template application the header registers itself as owner of
 * the template's HeaderBorder part.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public abstract class HeaderControl : ContentControl, INotifyDependencyPropertyChanged {
		public static readonly DependencyProperty ShowLeftBorderProperty;
		public static readonly DependencyProperty ShowTopBorderProperty;
		public static readonly DependencyProperty ShowRightBorderProperty;
		public static readonly DependencyProperty ShowBottomBorderProperty;
		public static readonly DependencyProperty OrientationProperty;
		public static readonly DependencyProperty ContentOrientationProperty;
		public static readonly DependencyProperty ContentTransformProperty;
		private static readonly DependencyPropertyKey ContentTransformPropertyKey;
		public static readonly DependencyProperty VerticalBorderSizeProperty;

		/// <summary>
		/// Static accessors let the border flags and Orientation be set on any element, with values
		/// inherited down the tree.
		/// </summary>
		public static bool GetShowLeftBorder(DependencyObject obj) { return (bool)obj.GetValue(ShowLeftBorderProperty); }
		public static void SetShowLeftBorder(DependencyObject obj, bool value) { obj.SetValue(ShowLeftBorderProperty, value); }
		public static bool GetShowTopBorder(DependencyObject obj) { return (bool)obj.GetValue(ShowTopBorderProperty); }
		public static void SetShowTopBorder(DependencyObject obj, bool value) { obj.SetValue(ShowTopBorderProperty, value); }
		public static bool GetShowRightBorder(DependencyObject obj) { return (bool)obj.GetValue(ShowRightBorderProperty); }
		public static void SetShowRightBorder(DependencyObject obj, bool value) { obj.SetValue(ShowRightBorderProperty, value); }
		public static bool GetShowBottomBorder(DependencyObject obj) { return (bool)obj.GetValue(ShowBottomBorderProperty); }
		public static void SetShowBottomBorder(DependencyObject obj, bool value) { obj.SetValue(ShowBottomBorderProperty, value); }
		public static Orientation GetOrientation(DependencyObject obj) { return (Orientation)obj.GetValue(OrientationProperty); }
		public static void SetOrientation(DependencyObject obj, Orientation value) { obj.SetValue(OrientationProperty, value); }

		public bool ShowLeftBorder { get { return (bool)GetValue(ShowLeftBorderProperty); } set { SetValue(ShowLeftBorderProperty, value); } }
		public bool ShowTopBorder { get { return (bool)GetValue(ShowTopBorderProperty); } set { SetValue(ShowTopBorderProperty, value); } }
		public bool ShowRightBorder { get { return (bool)GetValue(ShowRightBorderProperty); } set { SetValue(ShowRightBorderProperty, value); } }
		public bool ShowBottomBorder { get { return (bool)GetValue(ShowBottomBorderProperty); } set { SetValue(ShowBottomBorderProperty, value); } }
		public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }

		public HeaderContentOrientation ContentOrientation {
			get { return (HeaderContentOrientation)GetValue(ContentOrientationProperty); }
			set { SetValue(ContentOrientationProperty, value); }
		}
		public Transform ContentTransform {
			get { return (Transform)GetValue(ContentTransformProperty); }
			private set { SetValue(ContentTransformPropertyKey, value); }
		}

		public GridLength VerticalBorderSize {
			get { return (GridLength)GetValue(VerticalBorderSizeProperty); }
			set { SetValue(VerticalBorderSizeProperty, value); }
		}

		/// <summary>
		/// Defaults are: all four borders shown, Orientation Horizontal, ContentOrientation Default
		/// and VerticalBorderSize Auto.
		/// </summary>
		static HeaderControl() {
			DependencyPropertyRegistrator<HeaderControl>.New()
				.Register(x => x.VerticalBorderSize, out VerticalBorderSizeProperty, GridLength.Auto)
				.RegisterAttached(x => GetShowLeftBorder(x), out ShowLeftBorderProperty, defaultValue: true,
					options: FrameworkPropertyMetadataOptions.Inherits)
				.RegisterAttached(x => GetShowTopBorder(x), out ShowTopBorderProperty, defaultValue: true,
					options: FrameworkPropertyMetadataOptions.Inherits)
				.RegisterAttached(x => GetShowRightBorder(x), out ShowRightBorderProperty, defaultValue: true,
					options: FrameworkPropertyMetadataOptions.Inherits)
				.RegisterAttached(x => GetShowBottomBorder(x), out ShowBottomBorderProperty, defaultValue: true,
					options: FrameworkPropertyMetadataOptions.Inherits)
				.RegisterAttached(x => GetOrientation(x), out OrientationProperty, Orientation.Horizontal,
					(x, oldValue, newValue) => OnOrientationChanged(x, oldValue, newValue), FrameworkPropertyMetadataOptions.Inherits)
				.Register(x => x.ContentOrientation, out ContentOrientationProperty, HeaderContentOrientation.Default,
					(x, oldValue, newValue) => { x.OnContentOrientationChanged(oldValue, newValue); })
				.RegisterReadOnly(x => x.ContentTransform, out ContentTransformPropertyKey, out ContentTransformProperty);
		}

		/// <summary>
		/// The attached callback can fire for any DependencyObject the property reaches, so only
		/// HeaderControl instances react.
		/// </summary>
		private static void OnOrientationChanged(DependencyObject obj, Orientation oldValue, Orientation newValue) {
			HeaderControl header = obj as HeaderControl;
			if (header != null)
				header.OnOrientationChanged(oldValue, newValue);
		}

		protected HeaderControl() {
		}

		/// <summary>
		/// Template border part. It is kept so ownership can be cleared when the template changes.
		/// </summary>
		private HeaderBorder PART_Border { get; set; }

	#region INotifyDependencyPropertyChanged
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
	#endregion
		/// <summary>
		/// The old border is detached before the template is reapplied, so a discarded border keeps
		/// no owner. A PART_Border that is missing or not a HeaderBorder leaves the field null.
		/// </summary>
		public override void OnApplyTemplate() {
			PART_Border?.SetOwner(null);
			base.OnApplyTemplate();
			PART_Border = GetTemplateChild("PART_Border") as HeaderBorder;
			PART_Border?.SetOwner(this);
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			// Raised after base handling for every dependency property change on this header.
			DependencyPropertyChanged?.Invoke(this, e);
		}
		private void OnOrientationChanged(Orientation oldValue, Orientation newValue) {
			UpdateContentTransform();
		}
		private void OnContentOrientationChanged(HeaderContentOrientation oldValue, HeaderContentOrientation newValue) {
			UpdateContentTransform();
		}
		/// <summary>
		/// Derives the rotation from the two orientations. Vertical content in a Horizontal header
		/// gets -90 degrees, Horizontal content in a Vertical header gets +90, and matching
		/// directions or Default give null. The method runs only from the two change handlers and
		/// builds a new RotateTransform each time.
		/// </summary>
		private void UpdateContentTransform() {
			switch (ContentOrientation) {
				case HeaderContentOrientation.Horizontal:
					ContentTransform = Orientation == Orientation.Horizontal ? null : new RotateTransform(90.0);
					break;
				case HeaderContentOrientation.Vertical:
					ContentTransform = Orientation == Orientation.Horizontal ? new RotateTransform(-90.0) : null;
					break;
				case HeaderContentOrientation.Default:
					ContentTransform = null;
					break;
			}
		}
	}
}
