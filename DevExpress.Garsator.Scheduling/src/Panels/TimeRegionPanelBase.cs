/*
 * Time-region panel that routes every change of its items source, its source collection or
 * RowIndexOffset through InvalidateTimeRegions, which runs a derived hook and then requests a new
 * layout. GetRegionsSource keeps only the TimeRegionViewModelBase items. When RowIndexOffset is
 * non-negative, it replaces them with shifted clones that still touch a valid cell.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Linq;
	using System.Windows;
	using DevExpress.Mvvm.UI;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Scheduling.VisualData;

	public abstract class TimeRegionPanelBase : DecorationScrollPanelBase {
		/// <summary>
		/// The default of -1 disables shifting and filtering in GetActualRegions.
		/// </summary>
		public static readonly DependencyProperty RowIndexOffsetProperty;
		public int RowIndexOffset {
			get { return (int)GetValue(RowIndexOffsetProperty); }
			set { SetValue(RowIndexOffsetProperty, value); }
		}
		static TimeRegionPanelBase() {
			DependencyPropertyRegistrator<TimeRegionPanelBase>.New()
				.Register(x => x.RowIndexOffset, out RowIndexOffsetProperty, -1, (d, e) => d.OnRowIndexOffsetChanged());
		}
		protected virtual void OnRowIndexOffsetChanged() {
			InvalidateTimeRegions();
		}
		protected override void OnItemsSourceChanged(IList oldValue, IList newValue) {
			base.OnItemsSourceChanged(oldValue, newValue);
			InvalidateTimeRegions();
		}
		protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			InvalidateTimeRegions();
		}
		protected IEnumerable<TimeRegionViewModelBase> GetRegionsSource() {
			IEnumerable<TimeRegionViewModelBase> regions = ItemsSource == null ? null : ItemsSource.OfType<TimeRegionViewModelBase>();
			return GetActualRegions(regions);
		}
		/// <summary>
		/// A null source is returned as is. With RowIndexOffset 2, each item is cloned through
		/// CloneWithOffset(-2, 0), and a clone is kept only if at least one of its positions is
		/// valid in CellsInfo. The original items are left untouched and a new list is returned.
		/// </summary>
		protected virtual IEnumerable<TimeRegionViewModelBase> GetActualRegions(IEnumerable<TimeRegionViewModelBase> regionsSource) {
			if(regionsSource == null || RowIndexOffset < 0)
				return regionsSource;
			List<TimeRegionViewModelBase> regions = new List<TimeRegionViewModelBase>();
			foreach(TimeRegionViewModelBase item in regionsSource) {
				TimeRegionViewModelBase clone = item.CloneWithOffset(-RowIndexOffset, 0);
				if(clone.Positions.Any(x => CellsInfo.IsPositionValid(x))) {
					regions.Add(clone);
				}
			}
			return regions;
		}
		/// <summary>
		/// The hook runs first so that derived state is rebuilt before measure and arrange use it.
		/// </summary>
		protected void InvalidateTimeRegions() {
			InvalidateTimeRegionsOverride();
			InvalidateMeasure();
			InvalidateArrange();
		}
		protected virtual void InvalidateTimeRegionsOverride() { }
	}
}
