/*
 * Holds the hour and minute texts of a time ruler cell as read-only dependency properties.
 * TimeRulerCellControl fills them through their internal setters, so templates can bind to them
 * while code outside the assembly cannot set them.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeRulerCellPresenter : ChromePresenterBase {
		#region Properties
		#region HourString
		public static readonly DependencyProperty HourStringProperty;
		static readonly DependencyPropertyKey HourStringPropertyKey;
		public string HourString {
			get { return (string)GetValue(HourStringProperty); }
			internal set { SetValue(HourStringPropertyKey, value); }
		}
		#endregion
		#region MinuteString
		public static readonly DependencyProperty MinuteStringProperty;
		static readonly DependencyPropertyKey MinuteStringPropertyKey;
		public string MinuteString {
			get { return (string)GetValue(MinuteStringProperty); }
			internal set { SetValue(MinuteStringPropertyKey, value); }
		}
		#endregion
		#endregion
		/// <summary>
		/// Both keys are registered with a null default, and null is also what UpdateTexts sends
		/// when a cell has no hour or minute label.
		/// </summary>
		static TimeRulerCellPresenter() {
			DependencyPropertyRegistrator<TimeRulerCellPresenter>.New()
				.RegisterReadOnly(owner => owner.HourString, out HourStringPropertyKey, out HourStringProperty, null)
				.RegisterReadOnly(owner => owner.MinuteString, out MinuteStringPropertyKey, out MinuteStringProperty, null)
				;
		}
	}
}
