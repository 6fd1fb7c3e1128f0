/*
 * Month-view day cell. It builds a read-only DateString from the view model's date with one of
 * three format strings, and recomputes it when bindings are set up or any of the formats changes.
 * When the active month view highlights even months, it picks dark brushes for cells in odd
 * months. When the view model reports today, it draws a highlight strip across the top.
 */
using System;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class MonthCellControl : CellControl {
		public static readonly DependencyProperty TodayBorderThicknessProperty;
		public static readonly DependencyProperty TodayBorderBackgroundProperty;
		public static readonly DependencyProperty FirstDayOfYearStringFormatProperty;
		public static readonly DependencyProperty FirstDayOfMonthStringFormatProperty;
		public static readonly DependencyProperty DayStringFormatProperty;
		public static readonly DependencyProperty DateStringProperty;
		private static readonly DependencyPropertyKey DateStringPropertyKey;

		public double TodayBorderThickness {
			get { return (double)GetValue(TodayBorderThicknessProperty); }
			set { SetValue(TodayBorderThicknessProperty, value); }
		}
		public Brush TodayBorderBackground {
			get { return (Brush)GetValue(TodayBorderBackgroundProperty); }
			set { SetValue(TodayBorderBackgroundProperty, value); }
		}
		public string FirstDayOfYearStringFormat {
			get { return (string)GetValue(FirstDayOfYearStringFormatProperty); }
			set { SetValue(FirstDayOfYearStringFormatProperty, value); }
		}
		public string FirstDayOfMonthStringFormat {
			get { return (string)GetValue(FirstDayOfMonthStringFormatProperty); }
			set { SetValue(FirstDayOfMonthStringFormatProperty, value); }
		}
		public string DayStringFormat {
			get { return (string)GetValue(DayStringFormatProperty); }
			set { SetValue(DayStringFormatProperty, value); }
		}
		public string DateString {
			get { return (string)GetValue(DateStringProperty); }
			private set { SetValue(DateStringPropertyKey, value); }
		}

		static MonthCellControl() {
			// Format defaults include the year only for the first day of a year and the month name
			// only for the first day of a month. The format properties are rendered through
			// string.Format with the cell date as argument zero.
			DependencyPropertyRegistrator<MonthCellControl>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.TodayBorderThickness, out TodayBorderThicknessProperty,
					defaultValue: 0.0,
					options: FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.TodayBorderBackground, out TodayBorderBackgroundProperty,
					defaultValue: null,
					options: FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.FirstDayOfYearStringFormat, out FirstDayOfYearStringFormatProperty, "{0: d MMM, yy}",
					x => { x.UpdateDateString(); })
				.Register(x => x.FirstDayOfMonthStringFormat, out FirstDayOfMonthStringFormatProperty, "{0: d MMM}",
					x => { x.UpdateDateString(); })
				.Register(x => x.DayStringFormat, out DayStringFormatProperty, "{0: d}",
					x => { x.UpdateDateString(); })
				.RegisterReadOnly(x => x.DateString, out DateStringPropertyKey, out DateStringProperty);
		}

		/// <summary>
		/// Hides the base ViewModel with a typed cast. A view model of another type makes the cast
		/// throw.
		/// </summary>
		protected internal new MonthCellViewModel ViewModel { get { return (MonthCellViewModel)base.ViewModel; } }

		protected override void GetBrushes(IBrushProvider brushProvider, ResourceItem resource, out Brush background,
			out Brush leftBorderBrush, out Brush bottomBorderBrush) {
			var scheduler = SchedulerControl.GetScheduler(this);
			// Highlighting is off when the scheduler, its active view or its month view is
			// missing.
			var hl = scheduler?.ActiveView?.MonthView?.HighlightEvenMonths ?? false;
			// A cell with no view model counts as odd. For example, month 3 gives 3 % 2 = 1 and
			// uses dark brushes when highlighting is on, while month 4 uses light brushes.
			var isEvenMonth = ViewModel != null && ViewModel.Date.Month % 2 == 0;
			if (hl && !isEvenMonth) {
				background = brushProvider.GetDarkCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetDarkCellDarkBorderBrush(resource, this);
				// The bottom border uses the same brush as the left border in both branches.
				bottomBorderBrush = leftBorderBrush;
			} else {
				background = brushProvider.GetLightCellBackground(resource, this);
				leftBorderBrush = brushProvider.GetLightCellDarkBorderBrush(resource, this);
				bottomBorderBrush = leftBorderBrush;
			}
		}

		protected override void SetupBindings(IDataBinder<CellControl> binder) {
			base.SetupBindings(binder);
			// Runs after base binding setup, so DateString reflects the view model present at that
			// point.
			UpdateDateString();
		}
		private void UpdateDateString() {
			// Without a view model, DateString keeps its previous value.
			if (ViewModel == null)
				return;
			string format;
			// The year check comes first, so a cell flagged as both first of year and first of
			// month uses the year format.
			if (ViewModel.IsFirstDayOfYear)
				format = FirstDayOfYearStringFormat;
			else if (ViewModel.IsFirstDayOfMonth)
				format = FirstDayOfMonthStringFormat;
			else
				format = DayStringFormat;
			// A null or malformed format string makes string.Format throw here.
			DateString = string.Format(format, ViewModel.Date);
		}
#pragma warning disable CS0618 // Type or member is obsolete
		protected override void OnRender(DrawingContext drawingContext) {
#pragma warning restore CS0618 // Type or member is obsolete
			base.OnRender(drawingContext);
			// All four conditions are needed. A zero TodayBorderThickness, the default, disables
			// the strip.
			if (ActualDrawDefaultDecoration && TodayBorderThickness > 0.0 && ViewModel != null && ViewModel.IsToday) {
				// A null brush skips drawing. The strip spans the full width, and its height is
				// TodayBorderThickness times the DPI correction, for example 2 × 1.5 = 3.
				Brush brush = GetBrush(TodayBorderBackgroundProperty, p => p.GetCellTodayHighlightBrush(ViewModel.Resource, this));
				if (brush != null)
					drawingContext.DrawRectangle(brush, null, new Rect(new Point(), new Size(RenderSize.Width, TodayBorderThickness * ScreenHelper.DpiThicknessCorrection)));
			}
		}
	}
}
