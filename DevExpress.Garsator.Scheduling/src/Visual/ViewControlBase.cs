/*
 * ViewControlBase is a templated base for scheduler view controls. A derived class passes in its
 * own view and visual-data dependency properties, and OnPropertyChanged mirrors changes to those
 * into ViewBase and VisualData and refreshes the nested ViewCommands. ViewCommands exposes two
 * read-only commands that step SchedulerViewBase.ResourcesPerPage up or down within the resource
 * count, with 0 handled as a special value. OnApplyTemplate looks up the scroll viewers and scroll
 * presenter by part name and routes their events to virtual hooks for subclasses, and
 * SchedulerViewControlBase adds two cell border thickness properties that default to 1.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.Mvvm.UI.Native;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Scheduling.Visual {
	public abstract class ViewControlBase : Control {
		public class ViewCommands : DependencyObject {
			static readonly DependencyPropertyKey MoreResourcesPerPageCommandPropertyKey;
			public static readonly DependencyProperty MoreResourcesPerPageCommandProperty;
			static readonly DependencyPropertyKey LessResourcesPerPageCommandPropertyKey;
			public static readonly DependencyProperty LessResourcesPerPageCommandProperty;
			/// <summary>
			/// The control whose ViewBase and VisualData the commands read and change.
			/// </summary>
			readonly ViewControlBase owner;
			static ViewCommands() {
				DependencyPropertyRegistrator<ViewCommands>.New()
					.RegisterReadOnly(x => x.MoreResourcesPerPageCommand, out MoreResourcesPerPageCommandPropertyKey, out MoreResourcesPerPageCommandProperty, default(ICommand))
					.RegisterReadOnly(x => x.LessResourcesPerPageCommand, out LessResourcesPerPageCommandPropertyKey, out LessResourcesPerPageCommandProperty, default(ICommand));
			}
			public ViewCommands(ViewControlBase owner) {
				this.owner = owner;
				InitCommands();
			}
			public ICommand MoreResourcesPerPageCommand {
				get { return (ICommand)GetValue(MoreResourcesPerPageCommandProperty); }
				private set { this.SetValue(MoreResourcesPerPageCommandPropertyKey, value); }
			}
			public ICommand LessResourcesPerPageCommand {
				get { return (ICommand)GetValue(LessResourcesPerPageCommandProperty); }
				private set { this.SetValue(LessResourcesPerPageCommandPropertyKey, value); }
			}
			/// <summary>
			/// Casts the owner's visual data to the concrete type; this throws if it holds some
			/// other IViewVisualData implementation.
			/// </summary>
			VisualData.ViewVisualData VisualData {
				get { return (VisualData.ViewVisualData)owner.VisualData; }
			}
			/// <summary>
			/// Makes bound controls query CanExecute again; the casts hold because InitCommands is
			/// the only place that sets these properties, and it always stores DelegateCommand
			/// instances.
			/// </summary>
			public void UpdateCommands() {
				((DevExpress.Mvvm.DelegateCommand)MoreResourcesPerPageCommand).RaiseCanExecuteChanged();
				((DevExpress.Mvvm.DelegateCommand)LessResourcesPerPageCommand).RaiseCanExecuteChanged();
			}
			void InitCommands() {
				MoreResourcesPerPageCommand = new DevExpress.Mvvm.DelegateCommand(MoreResourcesPerPage, CanMoreResourcesPerPage);
				LessResourcesPerPageCommand = new DevExpress.Mvvm.DelegateCommand(LessResourcesPerPage, CanLessResourcesPerPage);
			}
			void MoreResourcesPerPage() {
				SchedulerViewBase time = (SchedulerViewBase)owner.ViewBase;
				// Adds one, clamped to 0..ResourcesCount. Example: with count 5, the value 4
				// becomes 5 and 5 stays 5.
				time.ResourcesPerPage = Math.Max(Math.Min(time.ResourcesPerPage + 1, VisualData.ResourcesCount), 0);
			}
			void LessResourcesPerPage() {
				SchedulerViewBase time = (SchedulerViewBase)owner.ViewBase;
				// 0 steps to ResourcesCount - 1; any other value drops by one, and the result is
				// clamped to 0..ResourcesCount. Example: with count 4, 0 becomes 3 and 3 becomes
				// 2.
				time.ResourcesPerPage = Math.Min(Math.Max(time.ResourcesPerPage == 0 ? VisualData.ResourcesCount - 1 : time.ResourcesPerPage - 1, 0), VisualData.ResourcesCount);
			}
			bool CanMoreResourcesPerPage() {
				SchedulerViewBase time = owner.ViewBase as SchedulerViewBase;
				// Enabled only when ResourcesPerPage is non-zero and below ResourcesCount, so 0
				// leaves this command disabled.
				return time != null && VisualData != null && time.ResourcesPerPage < VisualData.ResourcesCount && time.ResourcesPerPage != 0;
			}
			bool CanLessResourcesPerPage() {
				SchedulerViewBase time = owner.ViewBase as SchedulerViewBase;
				// Enabled when more than one resource is on a page or the value is 0, so 1 cannot
				// go lower through this command.
				return time != null && VisualData != null && (time.ResourcesPerPage > 1 || time.ResourcesPerPage == 0);
			}
		}
		public static readonly DependencyProperty CommandsProperty;
		static readonly DependencyPropertyKey CommandsPropertyKey;
		/// <summary>
		/// Both scroll offsets default to NaN.
		/// </summary>
		public static readonly DependencyProperty HorizontalScrollOffsetProperty;
		public static readonly DependencyProperty VerticalScrollOffsetProperty;
		/// <summary>
		/// Supplied per derived class through the constructor; OnPropertyChanged compares each
		/// change against these two.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyCheckerAttribute]
		readonly DependencyProperty viewProperty;
		[IgnoreDependencyPropertiesConsistencyCheckerAttribute]
		readonly DependencyProperty visualDataProperty;
		public ViewCommands Commands {
			get { return (ViewCommands)GetValue(CommandsProperty); }
			private set { SetValue(CommandsPropertyKey, value); }
		}
		public double VerticalScrollOffset {
			get { return (double)GetValue(VerticalScrollOffsetProperty); } set { SetValue(VerticalScrollOffsetProperty, value); }
		}
		public double HorizontalScrollOffset {
			get { return (double)GetValue(HorizontalScrollOffsetProperty); } set { SetValue(HorizontalScrollOffsetProperty, value); }
		}
		static ViewControlBase() {
			DependencyPropertyRegistrator<ViewControlBase>.New()
				.OverrideMetadata(FocusableProperty, false)
				.RegisterReadOnly(x => x.Commands, out CommandsPropertyKey, out CommandsProperty, default(ViewCommands))
				.Register(x => x.HorizontalScrollOffset, out HorizontalScrollOffsetProperty, double.NaN)
				.Register(x => x.VerticalScrollOffset, out VerticalScrollOffsetProperty, double.NaN);
		}
		protected ViewControlBase(DependencyProperty viewProperty, DependencyProperty visualDataProperty) {
			this.viewProperty = viewProperty;
			this.visualDataProperty = visualDataProperty;
			// Each instance gets its own ViewCommands bound to itself; OnPropertyChanged calls
			// into it whenever the view or visual data changes.
			this.Commands = new ViewCommands(this);
		}
		protected internal SchedulerScrollViewer ScrollViewer { get; private set; }
		protected internal SchedulerScrollViewer AllDayScrollViewer { get; private set; }
		protected ScrollPanelPresenter ScrollPanelPresenter { get; set; }
		internal ViewBase ViewBase { get; set; }
		VisualData.IViewVisualData VisualData { get; set; }
		public override void OnApplyTemplate() {
			// Handlers are removed from the previous template parts before the new ones are looked
			// up, so re-applying a template leaves no old part wired.
			if(ScrollViewer != null)
				ScrollViewer.ScrollChanged -= OnScrollViewerScrollChanged;
			if(ScrollPanelPresenter != null)
				ScrollPanelPresenter.SizeChanged -= OnScrollPanelPresenterSizeChanged;
			base.OnApplyTemplate();
			// A missing part yields null and is skipped, while a part of the wrong type throws at
			// the cast; AllDayScrollViewer is stored but gets no handler.
			ScrollPanelPresenter = (Panels.ScrollPanelPresenter)base.GetTemplateChild("scrollPresenter");
			if(ScrollPanelPresenter != null)
				ScrollPanelPresenter.SizeChanged += OnScrollPanelPresenterSizeChanged;
			ScrollViewer = (SchedulerScrollViewer)GetTemplateChild("scrollViewer");
			AllDayScrollViewer = (SchedulerScrollViewer)GetTemplateChild("allDayScrollViewer");
			if(ScrollViewer != null) {
				ScrollViewer.ScrollChanged += OnScrollViewerScrollChanged;
			}
		}
		/// <summary>
		/// Empty hooks that subclasses override to react to scrolling or to presenter resizing.
		/// </summary>
		protected virtual void OnScrollViewerScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e) {
		}
		protected virtual void OnScrollPanelPresenterSizeChanged(object sender, SizeChangedEventArgs e) {
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			// Matches against the stored property objects, so one base class follows whichever
			// properties a subclass registered; after either change the commands re-evaluate
			// CanExecute.
			if(e.Property == viewProperty) {
				ViewBase = (ViewBase)e.NewValue;
				Commands.UpdateCommands();
			} else
			if(e.Property == visualDataProperty) {
				VisualData = (VisualData.IViewVisualData)e.NewValue;
				Commands.UpdateCommands();
			}
		}
	}
	/// <summary>
	/// Adds vertical and horizontal cell border thickness properties, both defaulting to 1.0, and
	/// passes the view and visual-data properties straight to ViewControlBase.
	/// </summary>
	public abstract class SchedulerViewControlBase : ViewControlBase {
		public static readonly DependencyProperty CellVerticalBorderThicknessProperty;
		public static readonly DependencyProperty CellHorizontalBorderThicknessProperty;
		public double CellVerticalBorderThickness {
			get { return (double)GetValue(CellVerticalBorderThicknessProperty); }
			set { SetValue(CellVerticalBorderThicknessProperty, value); }
		}
		public double CellHorizontalBorderThickness {
			get { return (double)GetValue(CellHorizontalBorderThicknessProperty); }
			set { SetValue(CellHorizontalBorderThicknessProperty, value); }
		}
		static SchedulerViewControlBase() {
			DependencyPropertyRegistrator<SchedulerViewControlBase>.New()
				.Register(x => x.CellVerticalBorderThickness, out CellVerticalBorderThicknessProperty, 1.0)
				.Register(x => x.CellHorizontalBorderThickness, out CellHorizontalBorderThicknessProperty, 1.0);
		}
		protected SchedulerViewControlBase(DependencyProperty viewProperty, DependencyProperty visualDataProperty) : base(viewProperty, visualDataProperty) {
		}
	}
}
