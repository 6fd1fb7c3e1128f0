// Stand-in for the control suite's data control base (absent framework).
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public abstract class DataControlBase : DataGrid, INotifyPropertyChanged {
        /// <summary>
        /// Left at 0, which is also a valid data row index; the real grid uses a negative constant
        /// for the new item row.
        /// </summary>
        public static readonly int NewItemRowHandle;
		public static readonly DependencyProperty FilterStringProperty = DependencyProperty.Register("FilterString", typeof(string), typeof(DataControlBase), new PropertyMetadata(null));
		public static readonly DependencyProperty ShowLoadingPanelProperty = DependencyProperty.Register("ShowLoadingPanel", typeof(bool), typeof(DataControlBase), new PropertyMetadata(false));
		public string FilterString { get { return (string)GetValue(FilterStringProperty); } set { SetValue(FilterStringProperty, value); } }
		public bool ShowLoadingPanel { get { return (bool)GetValue(ShowLoadingPanelProperty); } set { SetValue(ShowLoadingPanelProperty, value); } }
		public new MultiSelectMode SelectionMode { get; set; }
		internal DataViewBase viewCore;
		public DataViewBase DataView { get; }
		public DevExpress.Garsator.Grid.Native.DataProviderBase DataProviderBase { get; }
		public int VisibleRowCount { get; }
		public BandsLayoutBase BandsLayoutCore { get; }
		public IList BandsCore { get; }
		/// <summary>
		/// Always false here; the real grid reports whether the handle belongs to a group row.
		/// </summary>
		public bool IsGroupRowHandle(int rowHandle) { return default; }
		public static void SetCurrentView(DependencyObject element, DataViewBase value) { }
		public event PropertyChangedEventHandler PropertyChanged;
		public static readonly DependencyProperty ActiveViewProperty = DependencyProperty.Register("ActiveView", typeof(DataViewBase), typeof(DataControlBase), new PropertyMetadata(null));
		public object GetTotalSummaryValue(object item) { return default; }
        public event System.EventHandler<ItemsSourceChangedEventArgs> ItemsSourceChanged;
    }
}
