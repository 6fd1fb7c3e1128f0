/*
 * Draws one cell of the time ruler. From the cell's TimeRulerCellViewModel it decides whether the
 * cell is an hour boundary. It formats the cell's time into an hour string and a minute string and
 * hands both to its TimeRulerCellPresenter for display. Setup and any change of the three format
 * properties rebuild the texts, and hit testing reports the cell as part of the ruler.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler.Drawing;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeRulerCellControl : ChromeBase {
		#region Properties
		#region HourStringFormat
		public static readonly DependencyProperty HourStringFormatProperty;
		public string HourStringFormat {
			get { return (string)GetValue(HourStringFormatProperty); }
			set { SetValue(HourStringFormatProperty, value); }
		}
		#endregion
		#region MinuteStringFormat
		public static readonly DependencyProperty MinuteStringFormatProperty;
		public string MinuteStringFormat {
			get { return (string)GetValue(MinuteStringFormatProperty); }
			set { SetValue(MinuteStringFormatProperty, value); }
		}
		#endregion
		#region TimeDesignatorStringFormat
		public static readonly DependencyProperty TimeDesignatorStringFormatProperty;
		public string TimeDesignatorStringFormat {
			get { return (string)GetValue(TimeDesignatorStringFormatProperty); }
			set { SetValue(TimeDesignatorStringFormatProperty, value); }
		}
		#endregion
		#region IsHourBoundary
		static readonly DependencyPropertyKey IsHourBoundaryPropertyKey;
		public static readonly DependencyProperty IsHourBoundaryProperty;
		public bool IsHourBoundary {
			get { return (bool)GetValue(IsHourBoundaryProperty); }
			private set { SetValue(IsHourBoundaryPropertyKey, value); }
		}
		#endregion
		#region Content
		/// <summary>
		/// Casts the base content, so content of another type throws InvalidCastException when
		/// read.
		/// </summary>
		public new TimeRulerCellViewModel Content {
			get { return (TimeRulerCellViewModel)base.Content; }
			set { base.Content = value; }
		}
		#endregion
		#region ContentPresenter
		protected new TimeRulerCellPresenter ContentPresenter {
			get { return (TimeRulerCellPresenter)base.ContentPresenter; }
		}
		#endregion
		#endregion
		/// <summary>
		/// Shared by all cells and initialized once in the static constructor. It supplies the
		/// default hour, minute and time-designator formats when a format property is empty.
		/// </summary>
		static readonly TimeFormatInfo TimeFormatInfo;
		static TimeRulerCellControl() {
			DependencyPropertyRegistrator<TimeRulerCellControl>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.Ruler)
				.Register(owner => owner.HourStringFormat, out HourStringFormatProperty, null, (x, oldValue, newValue) => x.UpdateTexts())
				.Register(owner => owner.MinuteStringFormat, out MinuteStringFormatProperty, null, (x, oldValue, newValue) => x.UpdateTexts())
				.Register(owner => owner.TimeDesignatorStringFormat, out TimeDesignatorStringFormatProperty, null, (x, oldValue, newValue) => x.UpdateTexts())
				.RegisterReadOnly(owner => owner.IsHourBoundary, out IsHourBoundaryPropertyKey, out IsHourBoundaryProperty, false)
				;
			TimeFormatInfo = new TimeFormatInfo();
			TimeFormatInfo.Initialize();
		}
		/// <summary>
		/// IsHourBoundary is copied from Content only here, so it reflects the content as of the
		/// last Setup.
		/// </summary>
		protected override void Setup() {
			base.Setup();
			IsHourBoundary = Content != null && Content.IsHourBoundary;
			UpdateTexts();
		}
		/// <summary>
		/// Skips work until both content and presenter exist. Custom formats are composite format
		/// strings applied to Content.Time; for example "{0:HH}" turns 9:00 into "09". A null or
		/// empty format falls back to a "{0:...}" string built from TimeFormatInfo.
		/// </summary>
		void UpdateTexts() {
			if(Content == null || ContentPresenter == null) return;
			string hourText = null;
			if(Content.IsHourBoundary)
				hourText = !string.IsNullOrEmpty(HourStringFormat)
					? string.Format(HourStringFormat, Content.Time)
					: string.Format("{0:" + TimeFormatInfo.HourOnlyFormat + "}", Content.Time);
			string minuteText = null;
			if(Content.TimeRuler.ShowMinutes)
				minuteText = !string.IsNullOrEmpty(MinuteStringFormat)
					? string.Format(MinuteStringFormat, Content.Time)
					: string.Format("{0:" + TimeFormatInfo.MinutesOnlyFormat + "}", Content.Time);
			// A time-designator boundary, or an hour boundary when the ruler always shows the
			// designator, replaces any minute text with the designator text. That cell then shows
			// the designator where the minutes would go.
			if(Content.IsTimeDesignatorBoundary || (Content.IsHourBoundary && Content.TimeRuler.AlwaysShowTimeDesignator))
				minuteText = !string.IsNullOrEmpty(TimeDesignatorStringFormat)
					? string.Format(TimeDesignatorStringFormat, Content.Time)
					: string.Format("{0:" + TimeFormatInfo.TimeDesignatorOnlyFormat + "}", Content.Time);
			ContentPresenter.HourString = hourText;
			ContentPresenter.MinuteString = minuteText;
		}
	}
}
