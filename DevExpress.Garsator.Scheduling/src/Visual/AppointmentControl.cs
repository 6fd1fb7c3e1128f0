/*
 * Abstract WPF control that draws one scheduler appointment from a render-context template and
 * keeps its parts in step with the appointment view model, the owning scheduler and its own
 * dependency properties. InitializeContext looks the named template parts up and ReleaseContext
 * clears them. Each Setup method skips parts that are absent, so property callbacks that fire
 * without a template change nothing. View-model bindings, scheduler bindings and property
 * callbacks all route into the same Setup methods, and Setup runs them together after template
 * initialization and after view-model binding. Selection controls the selection border and resize
 * handles, an active in-place editor view model swaps the content presenter for an editor
 * presenter, and two dispatcher timers delay opening and closing the scheduler's shared flyout,
 * which this control targets while hovered.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Flyout;
using DevExpress.Garsator.Scheduling.Automation;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
	/// <summary>
	/// Derived controls supply AllowHorizontalSizing and AllowVerticalSizing. That choice, together
	/// with selection, hit-test visibility and the scheduler's resize permission, decides which
	/// resize areas appear. The mouse-over checks for those areas are exposed through
	/// IResizableAppointment.
	/// </summary>
	public abstract class AppointmentControl : AppointmentControlBase, IResizableAppointment {
		#region Dependency Properties
		public static readonly DependencyProperty EditTemplateProperty;
		public static readonly DependencyProperty BackgroundProperty;
		public static readonly DependencyProperty BorderBrushProperty;
		public static readonly DependencyProperty BorderThicknessProperty;
		public static readonly DependencyProperty SelectionBorderBrushProperty;
		public static readonly DependencyProperty SelectionBorderThicknessProperty;
		public static readonly DependencyProperty LeftArrowTextStringFormatProperty;
		public static readonly DependencyProperty RightArrowTextStringFormatProperty;
		/// <summary>
		/// The internal Actual arrow formats are written by the change callbacks on the public
		/// LeftArrowTextStringFormat and RightArrowTextStringFormat, which call
		/// UpdateActualProperty with each public and actual property pair.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ActualLeftArrowTextStringFormatProperty;
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ActualRightArrowTextStringFormatProperty;
		public static readonly DependencyProperty ImageBoxTemplateProperty;
		public static readonly DependencyProperty ActualBackgroundProperty;
		/// <summary>
		/// The keys are private, so ActualBackground, IsSelected and DragDropEffects can be written
		/// only by this class. Outside code reads them only.
		/// </summary>
		static readonly DependencyPropertyKey ActualBackgroundPropertyKey;
		public static readonly DependencyProperty IsSelectedProperty;
		static readonly DependencyPropertyKey IsSelectedPropertyKey;
		public static readonly DependencyProperty DragDropEffectsProperty;
		static readonly DependencyPropertyKey DragDropEffectsPropertyKey;
		#endregion
		#region Properties
		public DataTemplate EditTemplate {
			get { return (DataTemplate)GetValue(EditTemplateProperty); }
			set { SetValue(EditTemplateProperty, value); }
		}
		public Brush Background {
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}
		public Brush BorderBrush {
			get { return (Brush)GetValue(BorderBrushProperty); }
			set { SetValue(BorderBrushProperty, value); }
		}
		public Thickness BorderThickness {
			get { return (Thickness)GetValue(BorderThicknessProperty); }
			set { SetValue(BorderThicknessProperty, value); }
		}
		public Brush SelectionBorderBrush {
			get { return (Brush)GetValue(SelectionBorderBrushProperty); }
			set { SetValue(SelectionBorderBrushProperty, value); }
		}
		public Thickness SelectionBorderThickness {
			get { return (Thickness)GetValue(SelectionBorderThicknessProperty); }
			set { SetValue(SelectionBorderThicknessProperty, value); }
		}
		public DataTemplate ImageBoxTemplate {
			get { return (DataTemplate)GetValue(ImageBoxTemplateProperty); }
			set { SetValue(ImageBoxTemplateProperty, value); }
		}
		public string LeftArrowTextStringFormat {
			get { return (string)GetValue(LeftArrowTextStringFormatProperty); }
			set { SetValue(LeftArrowTextStringFormatProperty, value); }
		}
		public string RightArrowTextStringFormat {
			get { return (string)GetValue(RightArrowTextStringFormatProperty); }
			set { SetValue(RightArrowTextStringFormatProperty, value); }
		}
		internal string ActualLeftArrowTextStringFormat {
			get { return (string)GetValue(ActualLeftArrowTextStringFormatProperty); }
			set { SetValue(ActualLeftArrowTextStringFormatProperty, value); }
		}
		internal string ActualRightArrowTextStringFormat {
			get { return (string)GetValue(ActualRightArrowTextStringFormatProperty); }
			set { SetValue(ActualRightArrowTextStringFormatProperty, value); }
		}
		public Brush ActualBackground {
			get { return (Brush)GetValue(ActualBackgroundProperty); }
			private set { SetValue(ActualBackgroundPropertyKey, value); }
		}
		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			private set { SetValue(IsSelectedPropertyKey, value); }
		}
		public DragDropEffects DragDropEffects {
			get { return (DragDropEffects)GetValue(DragDropEffectsProperty); }
			private set { SetValue(DragDropEffectsPropertyKey, value); }
		}
		/// <summary>
		/// The IsEnabled override re-applies root opacity whenever enabled state flips, and focus
		/// visuals are turned off. Every other callback forwards a change to the Setup method for
		/// the part it affects, so a value set before the template exists is still applied later by
		/// Setup.
		/// </summary>
		static AppointmentControl() {
			DependencyPropertyRegistrator<AppointmentControl>.New()
				.OverrideMetadata(IsEnabledProperty, true, 
					(x, oldValue, newValue) => { x.SetupRoot(); })
				.OverrideMetadata(FocusableProperty, true)
				.OverrideMetadata(FrameworkElement.FocusVisualStyleProperty, null)
				.Register(x => x.EditTemplate, out EditTemplateProperty, null,
					(x, oldValue, newValue) => { x.EditorPresenter.Do(el => el.ContentTemplate = newValue); })
				.Register(x => x.Background, out BackgroundProperty, null,
					(x, oldValue, newValue) => { x.UpdateActualBackground(); })
				.Register(x => x.BorderBrush, out BorderBrushProperty, null,
					(x, oldValue, newValue) => { x.SetupBorder(); })
				.Register(x => x.BorderThickness, out BorderThicknessProperty, default(Thickness),
					(x, oldValue, newValue) => { x.SetupBorder(); })
				.Register(x => x.SelectionBorderBrush, out SelectionBorderBrushProperty, null,
					(x, oldValue, newValue) => { x.SetupSelectionBorder(); x.SetupResizeBorders(); })
				.Register(x => x.SelectionBorderThickness, out SelectionBorderThicknessProperty, default(Thickness),
					(x, oldValue, newValue) => { x.SetupSelectionBorder(); })
				.Register(x => x.LeftArrowTextStringFormat, out LeftArrowTextStringFormatProperty, default(string),
					x => x.UpdateActualProperty(LeftArrowTextStringFormatProperty, ActualLeftArrowTextStringFormatProperty))
				.Register(x => x.RightArrowTextStringFormat, out RightArrowTextStringFormatProperty, default(string),
					x => x.UpdateActualProperty(RightArrowTextStringFormatProperty, ActualRightArrowTextStringFormatProperty))
				.Register(x => x.ActualLeftArrowTextStringFormat, out ActualLeftArrowTextStringFormatProperty, default(string))
				.Register(x => x.ActualRightArrowTextStringFormat, out ActualRightArrowTextStringFormatProperty, default(string))
				.Register(x => x.ImageBoxTemplate, out ImageBoxTemplateProperty)
				.RegisterReadOnly(x => x.ActualBackground, out ActualBackgroundPropertyKey, out ActualBackgroundProperty, null,
					(x, oldValue, newValue) => { x.SetupBorder(); })
				.RegisterReadOnly(x => x.DragDropEffects, out DragDropEffectsPropertyKey, out DragDropEffectsProperty, DragDropEffects.None,
					(x, oldValue, newValue) => { x.SetupRoot(); })
				.RegisterReadOnly(x => x.IsSelected, out IsSelectedPropertyKey, out IsSelectedProperty, false,
					(x, oldValue, newValue) => { x.OnIsSelectedChanged(); });
		}
		/// <summary>
		/// Focus moves here only when keyboard focus is already inside the scheduler, so selecting
		/// in code does not pull focus from outside controls. The IsEditing binding also calls
		/// this, because ShowSelection depends on IsEditing.
		/// </summary>
		void OnIsSelectedChanged() {
			var scheduler = SchedulerControl.GetScheduler(this);
			if(IsSelected && scheduler != null && scheduler.IsKeyboardFocusWithin && !IsKeyboardFocusWithin) {
				Focus();
			}
			SetupSelectionBorder();
			SetupResizeBorders();
		}
		#endregion
		const string PART_Root = "PART_Root";
		const string PART_Border = "PART_Border";
		const string PART_SelectionBorder = "PART_SelectionBorder";
		const string PART_StatusContainerBorder = "PART_StatusContainerBorder";
		const string PART_StatusBorder = "PART_StatusBorder";
		const string PART_LeftResizeArea = "PART_LeftResizeArea";
		const string PART_TopResizeArea = "PART_TopResizeArea";
		const string PART_RightResizeArea = "PART_RightResizeArea";
		const string PART_BottomResizeArea = "PART_BottomResizeArea";
		const string PART_LeftResizeGlyph = "PART_LeftResizeGlyph";
		const string PART_TopResizeGlyph = "PART_TopResizeGlyph";
		const string PART_RightResizeGlyph = "PART_RightResizeGlyph";
		const string PART_BottomResizeGlyph = "PART_BottomResizeGlyph";
		const string PART_EditorPresenter = "PART_EditorPresenter";
		/// <summary>
		/// Opacity the root uses when the control is enabled and not being moved. The equality
		/// check skips redundant SetupRoot calls.
		/// </summary>
		internal double OpacityInternal {
			get { return opacityInternal; } 
			set {
				if(opacityInternal == value)
					return;
				opacityInternal = value;
				SetupRoot();
			} 
		}
		protected abstract bool AllowHorizontalSizing { get; }
		protected abstract bool AllowVerticalSizing { get; }
		/// <summary>
		/// Selection visuals are hidden while the view model is editing, even when the appointment
		/// is selected.
		/// </summary>
		protected bool ShowSelection { get { return IsSelected && ViewModel != null && !ViewModel.IsEditing; } }
		/// <summary>
		/// Returns false when there is no view model or no owning scheduler. Otherwise the
		/// scheduler's resize rule for this appointment decides.
		/// </summary>
		bool GetAllowResize() {
			if(ViewModel == null) 
				return false;
			SchedulerControl control = SchedulerControl.GetScheduler(this);
			if(control == null)
				return false;
			return AppointmentItemOperationHelper.CanResizeAppointment(control, ViewModel.Appointment);
		}
		/// <summary>
		/// The flyout timers are created here, before any mouse event, so StopTimers can use them
		/// without null checks.
		/// </summary>
		protected AppointmentControl() {
			InitFlyoutTimer();
			SizeChanged += OnSizeChanged;
		}
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new AppointmentAutomationPeer(this);
		}
		protected internal AppointmentInplaceEditorViewModel EditorViewModel {
			get { return editorViewModel; }
			private set {
				if(editorViewModel == value)
					return;
				var old = editorViewModel;
				editorViewModel = value;
				OnEditorViewModelChanged(old, value);
			}
		}
		/// <summary>
		/// Starting thickness, in device-independent units, of each resize area.
		/// CorrectResizeAreaSize shrinks it for small controls.
		/// </summary>
		double ResizeAreaSize {
			get { return 5; }
		}
		/// <summary>
		/// An explicit Background always wins. Otherwise the scheduler's brush provider gives a
		/// label brush, and CustomAppointmentBackground handlers may replace it. If there is no
		/// scheduler or provider the result is null. Assigning ActualBackground triggers
		/// SetupBorder through its callback.
		/// </summary>
		void UpdateActualBackground() {
			if(ViewModel == null)
				return;
			if(Background != null) {
				ActualBackground = Background;
				return;
			}
			var scheduler = SchedulerControl.GetScheduler(this);
			if(scheduler == null || scheduler.ActualBrushProvider == null) {
				ActualBackground = null;
				return;
			}
			var brush = scheduler.ActualBrushProvider.GetLabelBrush(ViewModel.Appointment, ViewModel.Label, ViewModel.Resource, this);
			var e = new CustomAppointmentBackgroundEventArgs(ViewModel.Appointment, brush);
			scheduler.RaiseCustomAppointmentBackground(e);
			ActualBackground = e.Background;
		}
		#region context
		/// <summary>
		/// Template parts are filled by InitializeContext and reset to null by ReleaseContext. Any
		/// of them may be null, which is why every use goes through Do, Return or a null check.
		/// </summary>
		internal FrameworkRenderElementContext Root { get; set; }
		RenderBorderContext Border { get; set; }
		internal RenderBorderContext SelectionBorder { get; set; }
		RenderBorderContext StatusContainerBorder { get; set; }
		RenderBorderContext StatusBorder { get; set; }
		FrameworkRenderElementContext LeftResizeArea { get; set; }
		FrameworkRenderElementContext TopResizeArea { get; set; }
		FrameworkRenderElementContext RightResizeArea { get; set; }
		FrameworkRenderElementContext BottomResizeArea { get; set; }
		RenderBorderContext LeftResizeGlyph { get; set; }
		RenderBorderContext TopResizeGlyph { get; set; }
		RenderBorderContext RightResizeGlyph { get; set; }
		RenderBorderContext BottomResizeGlyph { get; set; }
		RenderContentPresenterContext EditorPresenter { get; set; }
		#endregion
		/// <summary>
		/// Priority is left, top, right, bottom. The IsMouseOver checks count only visible areas,
		/// so hidden handles never show a resize cursor.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			var resizeAppointment = (IResizableAppointment)this;
			if(resizeAppointment.IsMouseOverLeftArea()) {
				Cursor = Cursors.SizeWE;
			} else if(resizeAppointment.IsMouseOverTopArea()) {
				Cursor = Cursors.SizeNS;
			} else if(resizeAppointment.IsMouseOverRightArea()) {
				Cursor = Cursors.SizeWE;
			} else if(resizeAppointment.IsMouseOverBottomArea()) {
				Cursor = Cursors.SizeNS;
			} else {
				Cursor = Cursors.Arrow;
			}
		}
		/// <summary>
		/// Hovering starts the delayed open. Leaving starts the delayed close, and a mouse press or
		/// wheel closes at once.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			StartOpenFlyout();
		}
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);
			StartCloseFlyout(false);
		}
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			base.OnPreviewMouseDown(e);
			StartCloseFlyout(true);
		}
		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e) {
			base.OnPreviewMouseWheel(e);
			StartCloseFlyout(true);
		}
		/// <summary>
		/// Resize areas are resized on every layout size change so small appointments keep some
		/// space between their handles.
		/// </summary>
		void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			CorrectResizeAreaSize(e.NewSize);
		}
		/// <summary>
		/// Besides dropping part references, this closes and detaches the flyout if it targets this
		/// control, since the parts it was placed against are gone.
		/// </summary>
		protected override void ReleaseContext(FrameworkRenderElementContext context) {
			base.ReleaseContext(context);
			Root = null;
			Border = null;
			SelectionBorder = null;
			StatusContainerBorder = null;
			StatusBorder = null;
			LeftResizeArea = null;
			TopResizeArea = null;
			RightResizeArea = null;
			BottomResizeArea = null;
			LeftResizeGlyph = null;
			TopResizeGlyph = null;
			RightResizeGlyph = null;
			BottomResizeGlyph = null;
			EditorPresenter = null;
			UpdateFlyout(true);
		}
		/// <summary>
		/// Parts are cast to their expected context types, so a part found under its name but of
		/// another type throws. Setup runs only after every part is assigned so each Setup method
		/// sees the full template.
		/// </summary>
		protected override FrameworkRenderElementContext InitializeContext() {
			var result = base.InitializeContext();
			Root = Namescope.GetElement(PART_Root);
			Border = (RenderBorderContext)Namescope.GetElement(PART_Border);
			SelectionBorder = (RenderBorderContext)Namescope.GetElement(PART_SelectionBorder);
			StatusContainerBorder = (RenderBorderContext)Namescope.GetElement(PART_StatusContainerBorder);
			StatusBorder = (RenderBorderContext)Namescope.GetElement(PART_StatusBorder); 
			LeftResizeArea = Namescope.GetElement(PART_LeftResizeArea);
			TopResizeArea = Namescope.GetElement(PART_TopResizeArea);
			RightResizeArea = Namescope.GetElement(PART_RightResizeArea);
			BottomResizeArea = Namescope.GetElement(PART_BottomResizeArea);
			LeftResizeGlyph = (RenderBorderContext)Namescope.GetElement(PART_LeftResizeGlyph);
			TopResizeGlyph = (RenderBorderContext)Namescope.GetElement(PART_TopResizeGlyph);
			RightResizeGlyph = (RenderBorderContext)Namescope.GetElement(PART_RightResizeGlyph);
			BottomResizeGlyph = (RenderBorderContext)Namescope.GetElement(PART_BottomResizeGlyph);
			EditorPresenter = (RenderContentPresenterContext)Namescope.GetElement(PART_EditorPresenter);
			Setup();    
			return result;
		}
		/// <summary>
		/// Copies the view model's current drag effects on load so root opacity reflects a move in
		/// progress.
		/// </summary>
		protected override void OnLoaded(object sender, RoutedEventArgs e) {
			base.OnLoaded(sender, e);
			if (ViewModel != null) {
				DragDropEffects = ViewModel.DragDropEffects;
			}
		}
		protected override void OnUnloaded(object sender, RoutedEventArgs e) {
			base.OnUnloaded(sender, e);
			UpdateFlyout(true);
		}
		/// <summary>
		/// object.Equals compares the boxed new value, so only a change to invisible hides the
		/// flyout.
		/// </summary>
		protected override void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
			base.OnIsVisibleChanged(sender, e);
			if(object.Equals(e.NewValue, false)) {
				UpdateFlyout(true);
			}
		}
		/// <summary>
		/// Status visibility comes from the base class's ActualShowStatus, so it is watched here
		/// instead of through a registered callback.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if(e.Property == ActualShowStatusProperty) {
				SetupStatusContainerBorder();
			}
		}
		/// <summary>
		/// Each binding sends a view-model change to the Setup step it affects. The IsEditing path
		/// calls OnIsSelectedChanged to refresh selection and resize visuals. Setup at the end
		/// applies everything for the newly bound view model.
		/// </summary>
		protected override void BindToVM(IDataBinder<AppointmentControlBase> binder) {
			base.BindToVM(binder);
			binder.BindOneWay(null, new[] { SR.AppointmentViewModel.Label, "Color" }, (x, v) => ((AppointmentControl)x).UpdateActualBackground(), Colors.White)
				.BindOneWay(null, new[] { SR.AppointmentViewModel.Status, "Brush" }, (x, v) => ((AppointmentControl)x).SetupStatusBorder())
				.BindOneWay(null, new[] { SR.AppointmentViewModel.StatusSize }, (x, v) => ((AppointmentControl)x).SetupStatusBorder())
				.BindOneWay(null, new[] { SR.AppointmentViewModel.StatusOffset }, (x, v) => ((AppointmentControl)x).SetupStatusBorder())
				.BindOneWay(null, new[] { SR.AppointmentViewModel.DragDropEffects }, (x, v) => ((AppointmentControl)x).DragDropEffects = (DragDropEffects)v, DragDropEffects.None)
				.BindOneWay(null, new[] { SR.AppointmentViewModel.EditorViewModel }, (x, v) => ((AppointmentControl)x).EditorViewModel = (AppointmentInplaceEditorViewModel)v)
				.BindOneWay(null, new[] { SR.AppointmentViewModel.IsSelected }, (x, v) => ((AppointmentControl)x).IsSelected = (bool)v, false)
				.BindOneWay(null, new[] { "IsEditing" }, (x, v) => OnIsSelectedChanged(), false)
				.BindOneWay(null, new[] { SR.AppointmentViewModel.Appointment, "AllDay" }, (x, v) => ((AppointmentControl)x).SetupResizeBorders());
			Setup();
		}
		/// <summary>
		/// Resize and edit permissions change whether resize handles show, the brush provider
		/// changes the background, and tooltip mode or template rebuilds the tooltip.
		/// </summary>
		protected override void BindToScheduler(IDataBinder<AppointmentControlBase> binder) {
			base.BindToScheduler(binder);
			binder.BindOneWay(null, new[] { SchedulerControl.AllowAppointmentResizeProperty.Name }, (x, v) => ((AppointmentControl)x).SetupResizeBorders())
				.BindOneWay(null, new[] { SchedulerControl.AllowAppointmentEditProperty.Name }, (x, v) => ((AppointmentControl)x).SetupResizeBorders())
				.BindOneWay(null, new[] { SchedulerControl.ActualBrushProviderProperty.Name }, (x, v) => ((AppointmentControl)x).UpdateActualBackground())
				.BindOneWay(null, new[] { SchedulerControl.ToolTipModeProperty.Name }, (x, v) => ((AppointmentControl)x).UpdateToolTip())
				.BindOneWay(null, new[] { SchedulerControl.ToolTipContentTemplateProperty.Name }, (x, v) => ((AppointmentControl)x).UpdateToolTip());
		}
		/// <summary>
		/// UpdateActualBackground runs first so the border gets the current background. SetIsActive
		/// restores editor state from the current editor view model. UpdateFlyout(false) refreshes
		/// the flyout target if this control already holds it.
		/// </summary>
		void Setup() {
			UpdateActualBackground();
			SetupRoot();
			SetupBorder();
			SetupSelectionBorder();
			SetupStatusContainerBorder();
			SetupStatusBorder();
			SetupResizeBorders();
			SetupEditorPresenter();
			SetIsActive(EditorViewModel != null ? EditorViewModel.IsActive : false);
			UpdateFlyout(false);
		}
		/// <summary>
		/// Disabled wins over moving: a disabled control uses 0.35 even during a move drag, a
		/// moving one 0.25, and otherwise OpacityInternal.
		/// </summary>
		void SetupRoot() {
			if(Root == null)
				return;
			if(!IsEnabled)
				Root.Opacity = 0.35;
			else if(DragDropEffects == DragDropEffects.Move)
				Root.Opacity = 0.25;
			else
				Root.Opacity = OpacityInternal;
		}
		void SetupBorder() {
			if(ViewModel == null)
				return;
			Border.Do(x => {
				x.Background = ActualBackground;
				x.BorderBrush = BorderBrush;
				x.BorderThickness = BorderThickness;
			});
		}
		/// <summary>
		/// Shown only when the control is hit-test visible and ShowSelection is true. Brush and
		/// thickness are applied even when it is collapsed.
		/// </summary>
		void SetupSelectionBorder() {
			SelectionBorder.Do(x => {
				x.Visibility = IsHitTestVisible && ShowSelection ? Visibility.Visible : Visibility.Collapsed;
				x.BorderBrush = SelectionBorderBrush;
				x.BorderThickness = SelectionBorderThickness;
			});
		}
		void SetupStatusContainerBorder() {
			StatusContainerBorder.Do(x => {
				x.Visibility = ActualShowStatus ? Visibility.Visible : Visibility.Collapsed;
			});
		}
		void SetupStatusBorder() {
			if(ViewModel == null)
				return;
			StatusBorder.Do(x => {
				x.Background = ViewModel.Status.Brush;
				x.Height = ViewModel.StatusSize;
				// A NaN StatusSize lets the status bar stretch the full height. A number gives a
				// top-aligned bar of that height, moved down by StatusOffset.
				x.VerticalAlignment = double.IsNaN(ViewModel.StatusSize) ? VerticalAlignment.Stretch : VerticalAlignment.Top;
				x.Margin = new Thickness(0.0, ViewModel.StatusOffset, 0.0, 0.0);
			});
		}
		/// <summary>
		/// The scheduler's resize permission is asked only when some direction is otherwise
		/// allowed. Glyph brushes follow SelectionBorderBrush, which is why that property's
		/// callback also calls this method.
		/// </summary>
		void SetupResizeBorders() {
			if(ViewModel == null)
				return;
			bool allowHSizing = ShowSelection && IsHitTestVisible && AllowHorizontalSizing;
			bool allowVSizing = ShowSelection && IsHitTestVisible && AllowVerticalSizing;
			if(allowHSizing || allowVSizing) {
				var allowSizing = GetAllowResize();
				allowHSizing &= allowSizing; 
				allowVSizing &= allowSizing;
			}
			LeftResizeArea.Do(x => x.Visibility = allowHSizing ? Visibility.Visible : Visibility.Collapsed);
			TopResizeArea.Do(x => x.Visibility = allowVSizing ? Visibility.Visible : Visibility.Collapsed);
			RightResizeArea.Do(x => x.Visibility = allowHSizing ? Visibility.Visible : Visibility.Collapsed);
			BottomResizeArea.Do(x => x.Visibility = allowVSizing ? Visibility.Visible : Visibility.Collapsed);
			LeftResizeGlyph.Do(x => {
				x.Visibility = allowHSizing ? Visibility.Visible : Visibility.Collapsed;
				x.BorderBrush = SelectionBorderBrush;
			});
			TopResizeGlyph.Do(x => {
				x.Visibility = allowVSizing ? Visibility.Visible : Visibility.Collapsed;
				x.BorderBrush = SelectionBorderBrush;
			});
			RightResizeGlyph.Do(x => {
				x.Visibility = allowHSizing ? Visibility.Visible : Visibility.Collapsed;
				x.BorderBrush = SelectionBorderBrush;
			});
			BottomResizeGlyph.Do(x => {
				x.Visibility = allowVSizing ? Visibility.Visible : Visibility.Collapsed;
				x.BorderBrush = SelectionBorderBrush;
			});
		}
		/// <summary>
		/// The editor starts collapsed and is shown only by SetIsActive(true).
		/// </summary>
		void SetupEditorPresenter() {
			if(EditorPresenter == null)
				return;
			EditorPresenter.Visibility = Visibility.Collapsed;
			EditorPresenter.ContentTemplate = EditTemplate;
		}
		/// <summary>
		/// Each direction starts at 5 and drops by one while the size is under three times the
		/// value, stopping at 1. For a width of 12: 12 &lt; 15 gives 4, and 12 &lt; 12 is false, so
		/// both areas become 4 wide. A width of 2 ends at 1. Infinite sizes are skipped.
		/// </summary>
		void CorrectResizeAreaSize(Size avSize) {
			if(ViewModel == null)
				return;
			bool allowHSizing = IsHitTestVisible && AllowHorizontalSizing;
			bool allowVSizing = IsHitTestVisible && AllowVerticalSizing;
			if(allowHSizing && LeftResizeArea != null && RightResizeArea != null && !double.IsInfinity(avSize.Width)) {
				var defSize = ResizeAreaSize;
				for(; avSize.Width < defSize * 3 && defSize > 1; defSize = defSize - 1) ;
				LeftResizeArea.Width = defSize;
				RightResizeArea.Width = defSize;
			}
			if(allowVSizing && TopResizeArea != null && BottomResizeArea != null && !double.IsInfinity(avSize.Height)) {
				var defSize = ResizeAreaSize;
				for(; avSize.Height < defSize * 3 && defSize > 1; defSize-- )
					;
				TopResizeArea.Height = defSize;
				BottomResizeArea.Height = defSize;
			}
		}
		/// <summary>
		/// The handler moves from the old editor view model to the new one, so only the current one
		/// can toggle editing. Editor state then follows the new value, or inactive when null.
		/// </summary>
		void OnEditorViewModelChanged(AppointmentInplaceEditorViewModel oldValue, AppointmentInplaceEditorViewModel newValue) {
			if(oldValue != null) {
				oldValue.IsActiveChanged -= OnEditorViewModelIsActiveChanged;
			}
			if(newValue != null) {
				newValue.IsActiveChanged += OnEditorViewModelIsActiveChanged;
			}
			SetIsActive(newValue != null ? newValue.IsActive : false);
		}
		void OnEditorViewModelIsActiveChanged(object sender, ValueChangedEventArgs<bool> e) {
			SetIsActive(e.NewValue);
		}
		/// <summary>
		/// Does nothing when the control is not hit-test visible. When active, the content
		/// presenter goes to opacity 0 and the editor presenter shows the editor view model.
		/// Inactive reverses both and clears the editor content.
		/// </summary>
		void SetIsActive(bool value) {
			if(!IsHitTestVisible)
				return;
			if(value) {
				ContentPresenter.Do(x => x.Opacity = 0);
				EditorPresenter.Do(x => {
					x.Visibility = Visibility.Visible;
					x.Content = EditorViewModel;
				});
			} else {
				ContentPresenter.Do(x => x.Opacity = null);
				EditorPresenter.Do(x => {
					x.Visibility = Visibility.Collapsed;
					x.Content = null;
				});
			}
			UpdateViewModelsEditing(value);
		}
		/// <summary>
		/// Every view model in the view that shows the same appointment gets the flag, so each
		/// control for that appointment updates its selection visuals. A missing view, visual data
		/// or list returns early.
		/// </summary>
		void UpdateViewModelsEditing(bool value) {
			if(ViewModel == null)
				return;
			var appointments = View?.VisualData?.AllAppointments;
			if(appointments == null)
				return;
			foreach(var x in appointments.Where(x => x.Appointment == ViewModel.Appointment))
				x.IsEditing = value;
		}
		#region IResizableAppointment
		/// <summary>
		/// True when the mouse is over the visible left area or, failing that, the visible left
		/// glyph. The other three sides follow the same rule.
		/// </summary>
		bool IResizableAppointment.IsMouseOverLeftArea() {
			if(!LeftResizeArea.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false)) {
				return LeftResizeGlyph.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false);
			}
			return true;
		}
		bool IResizableAppointment.IsMouseOverTopArea() {
			if(!TopResizeArea.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false)) {
				return TopResizeGlyph.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false);
			}
			return true;
		}
		bool IResizableAppointment.IsMouseOverRightArea() {
			if(!RightResizeArea.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false)) {
				return RightResizeGlyph.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false);
			}
			return true;
		}
		bool IResizableAppointment.IsMouseOverBottomArea() {
			if(!BottomResizeArea.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false)) {
				return BottomResizeGlyph.Return(x => x.IsMouseOverCore && x.Visibility == Visibility.Visible, () => false);
			}
			return true;
		}
		#endregion
		#region Flyout logic
		/// <summary>
		/// Two timers share the flyout logic. Each stops itself after its first tick, so both act
		/// as one-shot delays.
		/// </summary>
		DispatcherTimer FlyoutOpenTimer { get; set; }
		DispatcherTimer FlyoutCloseTimer { get; set; }
		/// <summary>
		/// The open delay reuses the default initial delay of ToolTipService, so flyouts appear
		/// after the same wait as standard tooltips. Closing waits 200 milliseconds.
		/// </summary>
		void InitFlyoutTimer() {
			FlyoutOpenTimer = new DispatcherTimer();
			FlyoutOpenTimer.Interval = TimeSpan.FromMilliseconds((int)ToolTipService.InitialShowDelayProperty.DefaultMetadata.DefaultValue);
			FlyoutOpenTimer.Tick += OnOpenFlyoutTimerTick;
			FlyoutCloseTimer = new DispatcherTimer();
			FlyoutCloseTimer.Interval = TimeSpan.FromMilliseconds(200);
			FlyoutCloseTimer.Tick += OnCloseFlyoutTimerTick;
		}
		/// <summary>
		/// Allowed only in Flyout tooltip mode and not while editing. It honours ToolTipService
		/// IsEnabled and ShowOnDisabled, and yields when a ToolTip is set or bound on this control.
		/// </summary>
		bool CanShowFlyout() {
			if(Scheduler == null || Scheduler.ToolTipMode != ToolTipMode.Flyout)
				return false;
			if(EditorViewModel != null && EditorViewModel.IsActive)
				return false;
			bool isEnabled = ToolTipService.GetIsEnabled(this) &&
				(IsEnabled || ToolTipService.GetShowOnDisabled(this));
			bool isNotOverriden = ToolTip == null &&
				BindingOperations.GetBindingExpression(this, ToolTipProperty) == null;
			return isEnabled && isNotOverriden;
		}
		void StopTimers() {
			FlyoutOpenTimer.Stop();
			FlyoutCloseTimer.Stop();
		}
		/// <summary>
		/// If the shared flyout is already open, for instance for a neighbouring appointment, it is
		/// retargeted at once instead of waiting for the open delay.
		/// </summary>
		void StartOpenFlyout() {
			StopTimers();
			if(!CanShowFlyout())
				return;
			var flyout = GetFlyout();
			if(flyout == null)
				return;
			if(flyout.IsOpen) OpenFlyout();
			else FlyoutOpenTimer.Start();
		}
		/// <summary>
		/// A forced close runs the close tick handler right away.
		/// </summary>
		void StartCloseFlyout(bool force) {
			StopTimers();
			if(force) OnCloseFlyoutTimerTick(null, null);
			else FlyoutCloseTimer.Start();
		}
		void OnOpenFlyoutTimerTick(object sender, EventArgs e) {
			OpenFlyout();
			FlyoutOpenTimer.Stop();
		}
		/// <summary>
		/// Hides only when the flyout targets this control, so leaving one appointment does not
		/// close a flyout already moved to another.
		/// </summary>
		void OnCloseFlyoutTimerTick(object sender, EventArgs e) {
			var flyout = GetFlyout();
			if(flyout == null)
				return;
			if(flyout.IsOpen && flyout.PlacementTarget == this) HideFlyout();
			FlyoutCloseTimer.Stop();
		}
		/// <summary>
		/// A null Scheduler gives null through the null-conditional access.
		/// </summary>
		FlyoutControl GetFlyout() {
			return ((IAppointmentFlyoutProvider)Scheduler)?.Flyout;
		}
		void OpenFlyout() {
			if(!CanShowFlyout())
				return;
			var flyout = GetFlyout();
			if(flyout == null)
				return;
			flyout.PlacementTarget = this;
			flyout.IsOpen = true;
		}
		void HideFlyout() {
			var flyout = GetFlyout();
			if(flyout == null)
				return;
			flyout.IsOpen = false;
		}
		/// <summary>
		/// Acts only when this control holds the flyout. Hide closes it and clears the target.
		/// Otherwise the target goes to null and back, so the second assignment is a real change,
		/// not the same value again.
		/// </summary>
		void UpdateFlyout(bool hide) {
			var flyout = GetFlyout();
			if(flyout == null || flyout.PlacementTarget != this)
				return;
			if(hide) {
				flyout.IsOpen = false;
				flyout.PlacementTarget = null;
			} else {
				flyout.PlacementTarget = null;
				flyout.PlacementTarget = this;
			}
		}
		#endregion
		/// <summary>
		/// Only a tooltip this method created, marked by the private presenter type, is removed, so
		/// a tooltip the user set is kept. A new presenter is built only in ToolTip mode and only
		/// when no other tooltip is set or bound. Its content is bound to DataContext and its
		/// template comes from the scheduler.
		/// </summary>
		void UpdateToolTip() {
			if(ToolTip is AppointmentToolTipContentPresenter)
				SetCurrentValue(ToolTipProperty, null);
			if(Scheduler == null || Scheduler.ToolTipMode != ToolTipMode.ToolTip)
				return;
			bool isNotOverriden = ToolTip == null &&
				BindingOperations.GetBindingExpression(this, ToolTipProperty) == null;
			if(!isNotOverriden)
				return;
			var content = new AppointmentToolTipContentPresenter();
			DataBinder.New(content, this).BindOneWay(nameof(ContentPresenter.Content), new[] { nameof(DataContext) });
			content.ContentTemplate = Scheduler.ToolTipContentTemplate;
			ToolTip = content;
		}
		/// <summary>
		/// Empty subclass that serves only as a marker for tooltips created by UpdateToolTip.
		/// </summary>
		class AppointmentToolTipContentPresenter : ContentPresenter { }
		AppointmentInplaceEditorViewModel editorViewModel;
		/// <summary>
		/// Starts at fully opaque so SetupRoot shows the root normally until OpacityInternal is
		/// changed.
		/// </summary>
		double opacityInternal = 1.0d;
	}
}
