/*
 * Provides the shared base for scheduler cells: it draws the cell background, grid lines and
 * selection overlay, and opens an in-place appointment editor over the cell. A
 * CellViewModelProvider runs SetupBindings, which pushes the view model's IsSelected and
 * EditorViewModel into the control. IsSelected triggers a re-render and can pull keyboard focus.
 * EditorViewModel is watched through its IsActiveChanged event, which opens or closes a lazily
 * created popup. Grid-line thicknesses are resolved from the public properties or internal
 * fallbacks, OnRender turns them into cached pens, and colors come from the scheduler's brush
 * provider through the abstract GetBrushes unless a brush property was set explicitly.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.Editors;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Utils;
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public abstract class CellControl : ChromePresenterBase {
		static readonly DataTemplate EmptyDataTemplate = new DataTemplate();
		public static readonly DependencyProperty BackgroundProperty;
		public static readonly DependencyProperty SelectedBackgroundProperty;
		public static readonly DependencyProperty LeftBorderThicknessProperty;
		public static readonly DependencyProperty BottomBorderThicknessProperty;
		public static readonly DependencyProperty DrawDefaultBackgroundProperty;
		public static readonly DependencyProperty DrawDefaultDecorationProperty;
		public static readonly DependencyProperty IsSelectedProperty;
		static readonly DependencyPropertyKey IsSelectedPropertyKey;

		#region static
		static CellControl() {
			// Cells clip their drawing, take focus without a focus rectangle, default to an empty
			// content template and report themselves to hit testing as a Cell. Thickness changes
			// recompute the effective thickness through the Update methods rather than through
			// metadata flags.
			DependencyPropertyRegistrator<CellControl>.New()
				.OverrideMetadata(UIElement.ClipToBoundsProperty, true)
				.OverrideMetadata(UIElement.FocusableProperty, true)
				.OverrideMetadata(FrameworkElement.FocusVisualStyleProperty, null)
				.OverrideMetadata(RenderOptions.BitmapScalingModeProperty, BitmapScalingMode.NearestNeighbor)
				.OverrideMetadata(ContentPresenter.ContentTemplateProperty, EmptyDataTemplate)
				.OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.Cell)
				.Register(c => c.Background, out BackgroundProperty, null, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(c => c.SelectedBackground, out SelectedBackgroundProperty, null, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.LeftBorderThickness, out LeftBorderThicknessProperty, 1.0, (d, e) =>
					d.UpdateActualLeftBorderThickness())
				.Register(x => x.BottomBorderThickness, out BottomBorderThicknessProperty, 1.0, (d, e) =>
					d.UpdateActualBottomBorderThickness())
				.Register(x => x.DrawDefaultBackground, out DrawDefaultBackgroundProperty, false, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.DrawDefaultDecoration, out DrawDefaultDecorationProperty, false, FrameworkPropertyMetadataOptions.AffectsRender)
				.RegisterReadOnly(x => x.IsSelected, out IsSelectedPropertyKey, out IsSelectedProperty, false,
				(x, oldValue, newValue) => {
					SchedulerControl scheduler = SchedulerControl.GetScheduler(x);
					// Focus follows selection only while focus is already inside the scheduler, so
					// selecting a cell never pulls focus in from outside it; a cell that already
					// holds focus is left alone.
					if (newValue && scheduler != null && scheduler.IsKeyboardFocusWithin && !x.IsKeyboardFocusWithin) {
						x.Focus();
					}
				},
				FrameworkPropertyMetadataOptions.AffectsRender);
		}
		#endregion

		/// <summary>
		/// Owns the link to the cell view model; ViewModel reads from it and is null until a view
		/// model is available.
		/// </summary>
		CellViewModelProvider<CellControl> vmProvider;

		double leftBorderThicknessInternal = 1.0;
		double bottomBorderThicknessInternal = 1.0;

		AppointmentInplaceEditorViewModel editorViewModel;

		/// <summary>
		/// Thickness and brush used to build hPen and vPen, kept so UpdatePens can tell when a pen
		/// must be rebuilt.
		/// </summary>
		double hBorderThickness;
		double vBorderThickness;
		Brush hBorderBrush;
		Brush vBorderBrush;
		Pen hPen = null;
		Pen vPen = null;

		#region Properties

		public Brush Background {
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}
		public Brush SelectedBackground {
			get { return (Brush)GetValue(SelectedBackgroundProperty); }
			set { SetValue(SelectedBackgroundProperty, value); }
		}

		public double LeftBorderThickness {
			get { return (double)GetValue(LeftBorderThicknessProperty); }
			set { SetValue(LeftBorderThicknessProperty, value); }
		}

		public double BottomBorderThickness {
			get { return (double)GetValue(BottomBorderThicknessProperty); }
			set { SetValue(BottomBorderThicknessProperty, value); }
		}

		public bool DrawDefaultBackground {
			get { return (bool)GetValue(DrawDefaultBackgroundProperty); }
			set { SetValue(DrawDefaultBackgroundProperty, value); }
		}

		public bool DrawDefaultDecoration {
			get { return (bool)GetValue(DrawDefaultDecorationProperty); }
			set { SetValue(DrawDefaultDecorationProperty, value); }
		}

		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			private set { SetValue(IsSelectedPropertyKey, value); }
		}

		/// <summary>
		/// The legacy compatibility switch forces default background and decoration on, whatever
		/// the properties say.
		/// </summary>
		protected internal bool ActualDrawDefaultBackground => CompatibilitySettings.UseLegacySchedulerCellDecoration || DrawDefaultBackground;

		protected internal bool ActualDrawDefaultDecoration => CompatibilitySettings.UseLegacySchedulerCellDecoration || DrawDefaultDecoration;

		/// <summary>
		/// Effective thicknesses used by rendering: the public property when it counts as set,
		/// otherwise the internal fallback.
		/// </summary>
		protected internal double ActualLeftBorderThickness {
			get;
			private set;
		}

		protected internal double ActualBottomBorderThickness {
			get;
			private set;
		}

		/// <summary>
		/// Fallback thickness used while the public property is unset; setting it reruns the
		/// matching Update method only on an actual change.
		/// </summary>
		internal double LeftBorderThicknessInternal {
			get { return leftBorderThicknessInternal; }
			set { SetPropertyHelper.Set(ref leftBorderThicknessInternal, value, UpdateActualLeftBorderThickness); }
		}

		internal double BottomBorderThicknessInternal {
			get { return bottomBorderThicknessInternal; }
			set { SetPropertyHelper.Set(ref bottomBorderThicknessInternal, value, UpdateActualBottomBorderThickness); }
		}

		Popup EditorPopup { get; set; }

		CellInplaceEditorControl Editor { get; set; }
		protected internal AppointmentInplaceEditorViewModel EditorViewModel {
			get { return editorViewModel; }
			internal set {
				// Identical assignments are ignored, so event subscriptions are not duplicated.
				if (editorViewModel == value)
					return;
				var oldValue = editorViewModel;
				editorViewModel = value;
				OnEditorViewModelChanged(oldValue, value);
			}
		}

		protected internal CellViewModel ViewModel { get { return vmProvider.CellViewModel; } }
		#endregion

		#region Constructors
		protected CellControl() {
			vmProvider = new CellViewModelProvider<CellControl>(this, SetupBindings);
			// The Actual thickness properties start at 0, so these calls assign the 1.0 defaults
			// and invalidate the visual.
			UpdateActualBottomBorderThickness();
			UpdateActualLeftBorderThickness();
		}
		#endregion
		/// <summary>
		/// Derived cells override this to read extra view model data and must call the base. The
		/// final InvalidateVisual redraws with the current view model.
		/// </summary>
		protected virtual void SetupBindings(IDataBinder<CellControl> binder) {
			binder.BindOneWay(null, new string[] { SR.CellViewModel.IsSelected }, (x, v) => x.IsSelected = (bool)v, false, true)
				.BindOneWay(null, new string[] { SR.CellViewModel.EditorViewModel }, (x, v) => x.EditorViewModel = (AppointmentInplaceEditorViewModel)v, null, true);
			InvalidateVisual();
		}

		void UpdateActualLeftBorderThickness() {
			double currentValue = LeftBorderThickness;
			// Example: LeftBorderThickness left unset and LeftBorderThicknessInternal set to 0
			// gives 0; setting the property locally to 1.0 gives 1.0, since a local value counts
			// as set even when it equals the default.
			double newValue = IsValueSet(LeftBorderThicknessProperty, currentValue) ? currentValue : LeftBorderThicknessInternal;
			if (ActualLeftBorderThickness != newValue) {
				ActualLeftBorderThickness = newValue;
				InvalidateVisual();
			}
		}

		void UpdateActualBottomBorderThickness() {
			double currentValue = BottomBorderThickness;
			double newValue = IsValueSet(BottomBorderThicknessProperty, currentValue) ? currentValue : BottomBorderThicknessInternal;
			if (ActualBottomBorderThickness != newValue) {
				ActualBottomBorderThickness = newValue;
				InvalidateVisual();
			}
		}

		bool IsValueSet(DependencyProperty property, double currentValue) {
			// Any value other than the registered default 1.0 counts as set.
			if ((double)property.DefaultMetadata.DefaultValue != currentValue)
				return true;
			ValueSource valueSource = DependencyPropertyHelper.GetValueSource(this, property);
			// At the default value, the source decides: default, default style, default style
			// trigger and inherited values count as unset, while local, style and other sources
			// count as set. A data binding counts as set regardless.
			bool valueIsDefault = valueSource.BaseValueSource == BaseValueSource.Default || valueSource.BaseValueSource == BaseValueSource.DefaultStyle
				|| valueSource.BaseValueSource == BaseValueSource.DefaultStyleTrigger || valueSource.BaseValueSource == BaseValueSource.Inherited;
			bool isBinded = BindingOperations.IsDataBound(this, property);
			return !valueIsDefault || isBinded;
		}

		void OnEditorViewModelChanged(AppointmentInplaceEditorViewModel oldValue, AppointmentInplaceEditorViewModel newValue) {
			if (oldValue != null) {
				oldValue.IsActiveChanged -= OnEditorViewModelIsActiveChanged;
			}
			if (newValue != null) {
				newValue.IsActiveChanged += OnEditorViewModelIsActiveChanged;
			}
			// A null view model or an inactive one closes the popup; an active one opens it
			// immediately.
			SetIsActive(newValue != null ? newValue.IsActive : false);
		}

		void OnEditorViewModelIsActiveChanged(object sender, ValueChangedEventArgs<bool> e) {
			SetIsActive(e.NewValue);
		}

		void SetIsActive(bool value) {
			// A cell that is not hit-test visible neither opens nor closes the popup.
			if (!IsHitTestVisible)
				return;
			if (value && IsVisible) {
				if (EditorPopup == null)
					CreateInplaceEditorPopup();
				// The popup matches the cell's width and is at least as tall as the cell.
				EditorPopup.Width = ActualWidth;
				EditorPopup.MinHeight = ActualHeight;
				// Content is reassigned on every open, because the popup and its editor are
				// discarded on close.
				Editor.Content = EditorViewModel;
				EditorPopup.IsOpen = true;
			} else {
				if (EditorPopup != null)
					EditorPopup.IsOpen = false;
			}
		}

		void CreateInplaceEditorPopup() {
			Editor = new CellInplaceEditorControl();
			// The placement rectangle is a zero-height line along the cell's bottom edge, and
			// PlacementMode.Top puts the popup above it, so the popup grows upward from the cell's
			// bottom. StaysOpen false lets WPF close it when the user clicks outside.
			EditorPopup = new Popup() { Child = Editor, StaysOpen = false, Placement = PlacementMode.Top, PlacementTarget = this, PlacementRectangle = new Rect(new Point(0, ActualHeight), new Size(ActualWidth, 0)) };
			EditorPopup.Closed += OnEditorPopupClosed;
		}

		/// <summary>
		/// Tears down the editor and popup entirely and detaches the handler, so the next
		/// activation goes through CreateInplaceEditorPopup again.
		/// </summary>
		void OnEditorPopupClosed(object sender, EventArgs e) {
			Editor.Content = null;
			Editor = null;
			EditorPopup.Child = null;
			EditorPopup.PlacementTarget = null;
			EditorPopup.Closed -= OnEditorPopupClosed;
			EditorPopup = null;
		}

		private void UpdatePens(Brush hBorderBrush, Brush vBorderBrush) {
			// Thicknesses are scaled by the DPI correction before use.
			double hThickness = ActualBottomBorderThickness * ScreenHelper.DpiThicknessCorrection;
			// A pen is rebuilt only when the brush changes or the thickness moves by more than
			// 0.01. With no brush, or a scaled thickness of 0.1 or less, no line is drawn. The
			// cached thickness is updated even when the pen is kept: moving from 1.0 to 1.005
			// keeps the old pen.
			if (this.hBorderBrush != hBorderBrush || Math.Abs(hBorderThickness - hThickness) > 0.01) {
				hPen = (hBorderBrush != null && hThickness > 0.1) ? new Pen(hBorderBrush, hThickness) : null;
			}
			hBorderThickness = hThickness;
			this.hBorderBrush = hBorderBrush;

			double vThickness = ActualLeftBorderThickness * ScreenHelper.DpiThicknessCorrection;
			if (this.vBorderBrush != vBorderBrush || Math.Abs(vBorderThickness - vThickness) > 0.01) {
				vPen = (vBorderBrush != null && vThickness > 0.1) ? new Pen(vBorderBrush, vThickness) : null;
			}
			vBorderThickness = vThickness;
			this.vBorderBrush = vBorderBrush;
		}

		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			// Reads as (neither default decoration nor default background) or no view model. In
			// that case only an explicit Background is painted.
			if (!ActualDrawDefaultDecoration && !ActualDrawDefaultBackground || ViewModel == null) {
				if (Background != null)
					drawingContext.DrawRectangle(Background, null, new Rect(new Point(), RenderSize));
				return;
			}
			Brush background;
			Brush leftBorderBrush, bottomBorderBrush;
			GetBrushes(out background, out leftBorderBrush, out bottomBorderBrush);
			// Paint order is the provider background, then the explicit Background over it, then
			// grid lines, then the selection overlay.
			if (ActualDrawDefaultBackground)
				drawingContext.DrawRectangle(background, null, new Rect(new Point(), RenderSize));

			if (Background != null) {
				drawingContext.DrawRectangle(Background, null, new Rect(new Point(), RenderSize));
			}
			if (ActualDrawDefaultDecoration) {
				UpdatePens(bottomBorderBrush, leftBorderBrush);
				if (hPen != null) {
					// Lines are inset by half their thickness so the whole stroke stays inside the
					// clipped bounds. For example, height 20 and thickness 1 give y = 19.5, so the
					// stroke covers 19 to 20. The vertical line is drawn at the right edge.
					double y = RenderSize.Height - hBorderThickness / 2.0;
					drawingContext.DrawLine(hPen, new Point(0, y), new Point(RenderSize.Width, y));
				}
				if (vPen != null) {
					double x = RenderSize.Width - vBorderThickness / 2.0;
					drawingContext.DrawLine(vPen, new Point(x, 0), new Point(x, RenderSize.Height));
				}
				// The selection overlay is drawn only together with the default decoration, so a
				// selected cell without default decoration shows no overlay.
				if (IsSelected) {
					Brush selectedBackground = GetBrush(CellControl.SelectedBackgroundProperty, p => p.GetCellSelectionBrush(ViewModel.Resource, this));
					if (selectedBackground != null) {
						drawingContext.DrawRectangle(selectedBackground, null, new Rect(new Point(), RenderSize));
					}
				}
			}
		}

		internal Brush GetBrush(DependencyProperty prop, Func<IBrushProvider, Brush> getValueFromProvider) {
			ValueSource valueSource = DependencyPropertyHelper.GetValueSource(this, prop);
			Brush brush = null;
			// Only a property with no value from any source, styles included, falls back to the
			// brush provider, which may yield null. Any other source returns the property's value,
			// which may itself be null.
			if (valueSource.BaseValueSource == BaseValueSource.Default) {
				IBrushProvider brushProvider = GetBrushProvider();
				if (brushProvider != null)
					brush = getValueFromProvider(brushProvider);
			} else {
				brush = (Brush)GetValue(prop);
			}
			return brush;
		}

		internal IBrushProvider GetBrushProvider() {
			SchedulerControl scheduler = SchedulerControl.GetScheduler(this);
			return scheduler?.ActualBrushProvider;
		}

		internal void GetBrushes(out Brush background, out Brush leftBorderBrush, out Brush bottomBorderBrush) {
			IBrushProvider brushProvider = GetBrushProvider();
			// Without a view model or a brush provider all three brushes are null, so OnRender's
			// default background draws nothing and no pens are built.
			if (ViewModel == null || brushProvider == null) {
				background = null;
				leftBorderBrush = null;
				bottomBorderBrush = null;
			} else
				GetBrushes(brushProvider, ViewModel.Resource, out background, out leftBorderBrush, out bottomBorderBrush);
		}

		/// <summary>
		/// Derived cells choose the background and border brushes for the given resource from the
		/// provider.
		/// </summary>
		protected abstract void GetBrushes(IBrushProvider brushProvider, ResourceItem resource, out Brush background, out Brush leftBorderBrush, out Brush bottomBorderBrush);
	}
}
