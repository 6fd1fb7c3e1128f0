/*
 * Provides a button whose template supplies four Border parts, one each for the normal, hover,
 * pressed and disabled looks. The control copies its brushes, border thicknesses and corner radii
 * onto the matching part whenever one of those properties changes. It copies all of them once when
 * the template is applied. Which part is shown at a time is left to the template. The foreground
 * is swapped on hover and press through SetCurrentValue. The last foreground not set by the
 * control itself is remembered so it can be restored.
 */
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class SchedulerButton : Button, INotifyDependencyPropertyChanged {
		/// <summary>
		/// BorderThickness and CornerRadius feed both the normal and the disabled part, so their
		/// callbacks refresh both. The hover and pressed thickness and radius default to zero.
		/// </summary>
		static SchedulerButton() {
			DependencyPropertyRegistrator<SchedulerButton>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(Control.ForegroundProperty, x => x.OnForegroundChanged())
				.OverrideMetadata(Control.BackgroundProperty, x => x.UpdateNormalState())
				.OverrideMetadata(Control.BorderBrushProperty, x => x.UpdateNormalState())
				.OverrideMetadata(Control.BorderThicknessProperty, x => { x.UpdateNormalState(); x.UpdateDisabledState(); })
				.Register(x => x.CornerRadius, out CornerRadiusProperty, new CornerRadius(), x => { x.UpdateNormalState(); x.UpdateDisabledState(); })
				.Register(x => x.HoverForeground, out HoverForegroundProperty, null, x => x.UpdateForeground())
				.Register(x => x.HoverBackground, out HoverBackgroundProperty, null, x => x.UpdateHoverState())
				.Register(x => x.HoverBorderBrush, out HoverBorderBrushProperty, null, x => x.UpdateHoverState())
				.Register(x => x.HoverBorderThickness, out HoverBorderThicknessProperty, new Thickness(), x => x.UpdateHoverState())
				.Register(x => x.HoverCornerRadius, out HoverCornerRadiusProperty, new CornerRadius(), x => x.UpdateHoverState())
				.Register(x => x.PressedForeground, out PressedForegroundProperty, null, x => x.UpdateForeground())
				.Register(x => x.PressedBackground, out PressedBackgroundProperty, null, x => x.UpdatePressedState())
				.Register(x => x.PressedBorderBrush, out PressedBorderBrushProperty, null, x => x.UpdatePressedState())
				.Register(x => x.PressedBorderThickness, out PressedBorderThicknessProperty, new Thickness(), x => x.UpdatePressedState())
				.Register(x => x.PressedCornerRadius, out PressedCornerRadiusProperty, new CornerRadius(), x => x.UpdatePressedState())
				.Register(x => x.DisabledBackground, out DisabledBackgroundProperty, null, x => x.UpdateDisabledState())
				.Register(x => x.DisabledBorderBrush, out DisabledBorderBrushProperty, null, x => x.UpdateDisabledState());
		}
		public CornerRadius CornerRadius {
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}
		public static readonly DependencyProperty CornerRadiusProperty;
		/// <summary>
		/// A null HoverForeground or PressedForeground leaves the foreground unchanged in that
		/// state.
		/// </summary>
		public Brush HoverForeground {
			get { return (Brush)GetValue(HoverForegroundProperty); }
			set { SetValue(HoverForegroundProperty, value); }
		}
		public static readonly DependencyProperty HoverForegroundProperty;
		public Brush HoverBackground {
			get { return (Brush)GetValue(HoverBackgroundProperty); }
			set { SetValue(HoverBackgroundProperty, value); }
		}
		public static readonly DependencyProperty HoverBackgroundProperty;
		public Brush HoverBorderBrush {
			get { return (Brush)GetValue(HoverBorderBrushProperty); }
			set { SetValue(HoverBorderBrushProperty, value); }
		}
		public static readonly DependencyProperty HoverBorderBrushProperty;
		public Thickness HoverBorderThickness {
			get { return (Thickness)GetValue(HoverBorderThicknessProperty); }
			set { SetValue(HoverBorderThicknessProperty, value); }
		}
		public static readonly DependencyProperty HoverBorderThicknessProperty;
		public CornerRadius HoverCornerRadius {
			get { return (CornerRadius)GetValue(HoverCornerRadiusProperty); }
			set { SetValue(HoverCornerRadiusProperty, value); }
		}
		public static readonly DependencyProperty HoverCornerRadiusProperty;
		public Brush PressedForeground {
			get { return (Brush)GetValue(PressedForegroundProperty); }
			set { SetValue(PressedForegroundProperty, value); }
		}
		public static readonly DependencyProperty PressedForegroundProperty;
		public Brush PressedBackground {
			get { return (Brush)GetValue(PressedBackgroundProperty); }
			set { SetValue(PressedBackgroundProperty, value); }
		}
		public static readonly DependencyProperty PressedBackgroundProperty;
		public Brush PressedBorderBrush {
			get { return (Brush)GetValue(PressedBorderBrushProperty); }
			set { SetValue(PressedBorderBrushProperty, value); }
		}
		public static readonly DependencyProperty PressedBorderBrushProperty;
		public Thickness PressedBorderThickness {
			get { return (Thickness)GetValue(PressedBorderThicknessProperty); }
			set { SetValue(PressedBorderThicknessProperty, value); }
		}
		public static readonly DependencyProperty PressedBorderThicknessProperty;
		public CornerRadius PressedCornerRadius {
			get { return (CornerRadius)GetValue(PressedCornerRadiusProperty); }
			set { SetValue(PressedCornerRadiusProperty, value); }
		}
		public static readonly DependencyProperty PressedCornerRadiusProperty;
		public Brush DisabledBackground {
			get { return (Brush)GetValue(DisabledBackgroundProperty); }
			set { SetValue(DisabledBackgroundProperty, value); }
		}
		public static readonly DependencyProperty DisabledBackgroundProperty;
		public Brush DisabledBorderBrush {
			get { return (Brush)GetValue(DisabledBorderBrushProperty); }
			set { SetValue(DisabledBorderBrushProperty, value); }
		}
		public static readonly DependencyProperty DisabledBorderBrushProperty;
		/// <summary>
		/// These stay null until OnApplyTemplate runs; the Update methods return early while they
		/// are null. A template part that exists but is not a Border makes the cast throw.
		/// </summary>
		Border PART_Normal { get; set; }
		Border PART_Hover { get; set; }
		Border PART_Pressed { get; set; }
		Border PART_Disabled { get; set; }
		/// <summary>
		/// The foreground to restore when neither the hover nor the pressed brush applies.
		/// </summary>
		Brush originalForeground;
		/// <summary>
		/// Set while the control writes its own foreground, so OnForegroundChanged does not record
		/// a hover or pressed brush as the original.
		/// </summary>
		bool lockOnForegroundChanged;
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			PART_Normal = (Border)GetTemplateChild("PART_Normal");
			PART_Hover = (Border)GetTemplateChild("PART_Hover");
			PART_Pressed = (Border)GetTemplateChild("PART_Pressed");
			PART_Disabled = (Border)GetTemplateChild("PART_Disabled");
			// Property callbacks that fired before the template existed did nothing, so every part
			// is filled here.
			UpdateNormalState();
			UpdateHoverState();
			UpdatePressedState();
			UpdateDisabledState();
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(DependencyPropertyChanged != null)
				DependencyPropertyChanged(this, e);
			// Mouse-over and pressed changes are the triggers that re-evaluate the foreground.
			if(ReferenceEquals(e.Property, IsMouseOverProperty) || ReferenceEquals(e.Property, IsPressedProperty))
				UpdateForeground();
		}
		void UpdateNormalState() {
			if(PART_Normal == null) return;
			PART_Normal.Background = Background;
			PART_Normal.BorderBrush = BorderBrush;
			PART_Normal.BorderThickness = BorderThickness;
			PART_Normal.CornerRadius = CornerRadius;
		}
		void UpdateHoverState() {
			if(PART_Hover == null) return;
			PART_Hover.Background = HoverBackground;
			PART_Hover.BorderBrush = HoverBorderBrush;
			PART_Hover.BorderThickness = HoverBorderThickness;
			PART_Hover.CornerRadius = HoverCornerRadius;
		}
		void UpdatePressedState() {
			if(PART_Pressed == null) return;
			PART_Pressed.Background = PressedBackground;
			PART_Pressed.BorderBrush = PressedBorderBrush;
			PART_Pressed.BorderThickness = PressedBorderThickness;
			PART_Pressed.CornerRadius = PressedCornerRadius;
		}
		void UpdateDisabledState() {
			if(PART_Disabled == null) return;
			PART_Disabled.Background = DisabledBackground;
			PART_Disabled.BorderBrush = DisabledBorderBrush;
			// The disabled part has no thickness or radius of its own and reuses the normal ones.
			PART_Disabled.BorderThickness = BorderThickness;
			PART_Disabled.CornerRadius = CornerRadius;
		}
		/// <summary>
		/// Treats every foreground change not made by UpdateForeground as the new base brush.
		/// </summary>
		void OnForegroundChanged() {
			if(lockOnForegroundChanged) return;
			originalForeground = Foreground;
		}
		/// <summary>
		/// Precedence is pressed, then hover, then original. Example: pressed and hovered with both
		/// brushes set gives the pressed brush. If PressedForeground is null, a hovered button
		/// falls back to HoverForeground. With neither state active, the original is restored.
		/// SetCurrentValue changes the effective value without replacing a local value or binding.
		/// </summary>
		void UpdateForeground() {
			// Captures the current foreground on the first call if none has been recorded yet.
			if(originalForeground == null)
				originalForeground = Foreground;
			if(IsPressed && PressedForeground != null) {
				// The lock is held only around the write, so an outside foreground change that
				// arrives later is still recorded.
				lockOnForegroundChanged = true;
				SetCurrentValue(ForegroundProperty, PressedForeground);
				lockOnForegroundChanged = false;
			} else if(IsMouseOver && HoverForeground != null) {
				lockOnForegroundChanged = true;
				SetCurrentValue(ForegroundProperty, HoverForeground);
				lockOnForegroundChanged = false;
			} else {
				lockOnForegroundChanged = true;
				SetCurrentValue(ForegroundProperty, originalForeground);
				lockOnForegroundChanged = false;
			}
		}
		/// <summary>
		/// Raised for every dependency property change, before the foreground is re-evaluated.
		/// </summary>
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
	}
}
