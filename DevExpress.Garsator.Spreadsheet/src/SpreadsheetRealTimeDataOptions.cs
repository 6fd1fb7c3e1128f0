/*
 * Exposes the real-time data settings of a RealTimeDataOptions Source as WPF dependency
 * properties. A change on this object fires a property-changed callback, which hands
 * UpdateSourceProperty a lambda that writes the new value onto Source. UpdateAllProperties copies
 * Source's current values into the properties, and UpdateSourceProperties writes only non-default
 * property values onto Source.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraSpreadsheet;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetRealTimeDataOptions : SpreadsheetOptionsBase<RealTimeDataOptions> {
		public static readonly DependencyProperty RefreshModeProperty;
		public static readonly DependencyProperty ThrottleIntervalProperty;
		static SpreadsheetRealTimeDataOptions() {
			Type ownerType = typeof(SpreadsheetRealTimeDataOptions);
			// Each registration's callback casts the sender back to this type and forwards the new
			// value to the matching instance handler, so the static metadata can reach
			// per-instance state.
			RefreshModeProperty = DependencyProperty.Register("RefreshMode", typeof(RealTimeDataRefreshMode), ownerType, new FrameworkPropertyMetadata(RealTimeDataRefreshMode.Automatic, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetRealTimeDataOptions)d).OnRefreshModeChanged((RealTimeDataRefreshMode)e.NewValue)));
			// The registered default of 500 matters beyond initial state, because
			// UpdateSourceProperties treats 500 as "not set" and skips it.
			ThrottleIntervalProperty = DependencyProperty.Register("ThrottleInterval", typeof(int), ownerType, new FrameworkPropertyMetadata(500, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetRealTimeDataOptions)d).OnThrottleIntervalChanged((int)e.NewValue)));
		}
		[ Description("Gets or sets a value that indicates how the update of the real time data is initiated.")]
		public RealTimeDataRefreshMode RefreshMode {
			get { return (RealTimeDataRefreshMode)GetValue(RefreshModeProperty); }
			set { SetValue(RefreshModeProperty, value); }
		}
		[ Description("Gets or sets the time interval between updates.")]
		public int ThrottleInterval {
			get { return (int)GetValue(ThrottleIntervalProperty); }
			set { SetValue(ThrottleIntervalProperty, value); }
		}
		void OnRefreshModeChanged(RealTimeDataRefreshMode value) {
			// The assignment is wrapped in a lambda rather than run directly, so
			// UpdateSourceProperty decides when and whether Source is written.
			UpdateSourceProperty(() => { Source.RefreshMode = value; });
		}
		void OnThrottleIntervalChanged(int value) {
			UpdateSourceProperty(() => { Source.ThrottleInterval = value; });
		}
		protected override void UpdateSourceProperties() {
			// Only values that differ from the registered default are copied, so a property left
			// at its default leaves Source's own value alone; for example, ThrottleInterval 500 is
			// skipped, while 1000 sets Source.ThrottleInterval to 1000.
			if (this.RefreshMode != (RealTimeDataRefreshMode)GetDefaultValue(RefreshModeProperty))
				this.Source.RefreshMode = this.RefreshMode;
			if (this.ThrottleInterval != (int)GetDefaultValue(ThrottleIntervalProperty))
				this.Source.ThrottleInterval = this.ThrottleInterval;
		}
		protected override void UpdateProperty(string propertyName, object value) {
			// The strings must match the registered property names exactly, and any other name is
			// ignored without error. SetCurrentValue changes the value without replacing an
			// existing binding.
			if (propertyName == "RefreshMode")
				this.SetCurrentValue(RefreshModeProperty, value);
			else if (propertyName == "ThrottleInterval")
				this.SetCurrentValue(ThrottleIntervalProperty, value);
		}
		/// <summary>
		/// These assignments raise the change callbacks, which pass the values back through
		/// UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(RefreshModeProperty, Source.RefreshMode);
			SetCurrentValue(ThrottleIntervalProperty, Source.ThrottleInterval);
		}
	}
}
