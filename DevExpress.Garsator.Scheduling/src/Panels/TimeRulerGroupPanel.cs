/*
 * Time-ruler group panel that holds a bindable collection of time-ruler view models plus sizing,
 * scroll offset and time-marker settings. Its one derived value is the read-only
 * ActualTimeMarkerVisibility, which follows TimeMarkerVisibility while at least one ruler exists
 * and is Hidden otherwise. Any of three events recomputes it: replacing TimeRulers, a change in a
 * collection that raises change notifications, or setting TimeMarkerVisibility. On replacement,
 * the panel moves its collection subscription from the old value to the new one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRulerGroupPanel : GroupPanelBase {
		public static readonly DependencyProperty TimeRulersProperty;
		public static readonly DependencyProperty TimeRulerSizeProperty;
		public static readonly DependencyProperty TimeRulerHeadersSizeProperty;
		public static readonly DependencyProperty CellsCountProperty;
		public static readonly DependencyProperty TimeMarkerPositionProperty;
		public static readonly DependencyProperty ScrollOffsetProperty;
		public static readonly DependencyProperty TimeMarkerStyleProperty;
		public static readonly DependencyProperty TimeMarkerVisibilityProperty;
		public static readonly DependencyProperty ActualTimeMarkerVisibilityProperty;
		/// <summary>
		/// Private key for the read-only property, so only this class can write it. A SetValue on
		/// ActualTimeMarkerVisibilityProperty from outside throws.
		/// </summary>
		static readonly DependencyPropertyKey ActualTimeMarkerVisibilityPropertyKey;
		public IEnumerable<TimeRulerViewModel> TimeRulers {
			get { return (IEnumerable<TimeRulerViewModel>)GetValue(TimeRulersProperty); }
			set { SetValue(TimeRulersProperty, value); }
		}
		public double TimeRulerSize {
			get { return (double)GetValue(TimeRulerSizeProperty); }
			set { SetValue(TimeRulerSizeProperty, value); }
		}
		public double TimeRulerHeadersSize {
			get { return (double)GetValue(TimeRulerHeadersSizeProperty); }
			set { SetValue(TimeRulerHeadersSizeProperty, value); }
		}
		public double CellsCount {
			get { return (double)GetValue(CellsCountProperty); }
			set { SetValue(CellsCountProperty, value); }
		}
		public double TimeMarkerPosition {
			get { return (double)GetValue(TimeMarkerPositionProperty); }
			set { SetValue(TimeMarkerPositionProperty, value); }
		}
		public double ScrollOffset {
			get { return (double)GetValue(ScrollOffsetProperty); }
			set { SetValue(ScrollOffsetProperty, value); }
		}
		public Style TimeMarkerStyle {
			get { return (Style)GetValue(TimeMarkerStyleProperty); }
			set { SetValue(TimeMarkerStyleProperty, value); }
		}
		public Visibility TimeMarkerVisibility {
			get { return (Visibility)GetValue(TimeMarkerVisibilityProperty); }
			set { SetValue(TimeMarkerVisibilityProperty, value); }
		}
		public Visibility ActualTimeMarkerVisibility {
			get { return (Visibility)GetValue(ActualTimeMarkerVisibilityProperty); }
			private set { SetValue(ActualTimeMarkerVisibilityPropertyKey, value); }
		}
		static TimeRulerGroupPanel() {
			// Defaults for the double properties use the d suffix because a dependency property's
			// default must be of its exact type, and an int literal would make registration fail.
			// CellsCount borrows the day panel's default.
			DependencyPropertyRegistrator<TimeRulerGroupPanel>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.TimeRulers, out TimeRulersProperty, null,
					(x, oldValue, newValue) => x.OnTimeRulersChanged(oldValue, newValue))
				.Register(x => x.TimeRulerSize, out TimeRulerSizeProperty, 0d)
				.Register(x => x.TimeRulerHeadersSize, out TimeRulerHeadersSizeProperty, 100d)
				.Register(x => x.CellsCount, out CellsCountProperty, DefaultValues.DayGroupPanel.CellsCount)
				.Register(x => x.TimeMarkerPosition, out TimeMarkerPositionProperty, 0d)
				.Register(x => x.ScrollOffset, out ScrollOffsetProperty, 0d)
				.Register(x => x.TimeMarkerStyle, out TimeMarkerStyleProperty, null)
				.Register(x => x.TimeMarkerVisibility, out TimeMarkerVisibilityProperty, Visibility.Visible, 
					x => x.UpdateActualTimeMarkerVisibility())
				.RegisterReadOnly(x => x.ActualTimeMarkerVisibility, out ActualTimeMarkerVisibilityPropertyKey,
					out ActualTimeMarkerVisibilityProperty, Visibility.Visible);
		}
		/// <summary>
		/// Null until a template supplying PART_TimeRulersPanel is applied; the same holds for the
		/// time marker part below.
		/// </summary>
		internal TimeRulersContainersPanel TimeRulersPanel {
			get { return (TimeRulersContainersPanel)GetTemplateChild("PART_TimeRulersPanel"); }
		}
		internal TimeMarkerContainerPanel TimeMarkerPanel {
			get { return (TimeMarkerContainerPanel)GetTemplateChild("PART_TimeMarkerPanel"); }
		}
		/// <summary>
		/// Unhooks the old collection before hooking the new one, so a replaced collection no
		/// longer drives this panel. A value that does not raise change notifications is evaluated
		/// only here, at assignment.
		/// </summary>
		void OnTimeRulersChanged(IEnumerable<TimeRulerViewModel> oldValue, IEnumerable<TimeRulerViewModel> newValue) {
			INotifyCollectionChanged oldCollection = oldValue as INotifyCollectionChanged;
			if (oldCollection != null)
				oldCollection.CollectionChanged -= OnTimeRulersCollectionChanged;
			INotifyCollectionChanged newCollection = newValue as INotifyCollectionChanged;
			if (newCollection != null)
				newCollection.CollectionChanged += OnTimeRulersCollectionChanged;
			UpdateActualTimeMarkerVisibility();
		}
		void OnTimeRulersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			UpdateActualTimeMarkerVisibility();
		}
		/// <summary>
		/// Count() walks the whole sequence when it is not a collection type. Example:
		/// TimeMarkerVisibility Collapsed with two rulers gives Collapsed. With zero rulers or a
		/// null TimeRulers it gives Hidden, which, unlike Collapsed, keeps the marker's layout
		/// space.
		/// </summary>
		void UpdateActualTimeMarkerVisibility() {
			if ((TimeRulers == null) || (TimeRulers.Count() == 0))
				ActualTimeMarkerVisibility = Visibility.Hidden;
			else
				ActualTimeMarkerVisibility = TimeMarkerVisibility;
		}
	}
}
