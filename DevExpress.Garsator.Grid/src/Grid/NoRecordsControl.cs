/*
 * Shows an empty-grid placeholder for a data control and reports through NoRecords whether its
 * source has no rows. Setting DataControl moves PropertyChanged handlers from the old control and
 * its view to the new ones, then recomputes both states. Later changes to row count, items source,
 * view, filter, loading panel, search string or the empty-text setting recompute them again.
 * NoRecords is raised through the control's own PropertyChanged event, while Visibility depends on
 * the visible row count.
 */
namespace DevExpress.Garsator.Grid {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;

	public class NoRecordsControl : Control, INotifyPropertyChanged {
		public static readonly DependencyProperty DataControlProperty;
		public static readonly DependencyProperty NoRecordsFoundTextProperty;
		public static readonly DependencyProperty NoRecordsTextProperty;
		DataViewBase view;
		static NoRecordsControl() {
			Type type = typeof(NoRecordsControl);
			// The callback passes the old value so the handler attached to the previous control
			// can be detached.
			NoRecordsControl.DataControlProperty = DependencyProperty.Register("DataControl", typeof(DataControlBase), type, new PropertyMetadata(null, (d, e) => ((NoRecordsControl)d).OnDataControlChanged(e.OldValue)));
			NoRecordsControl.NoRecordsFoundTextProperty = DependencyProperty.Register("NoRecordsFoundText", typeof(string), type, new PropertyMetadata((PropertyChangedCallback)null));
			NoRecordsControl.NoRecordsTextProperty = DependencyProperty.Register("NoRecordsText", typeof(string), type, new PropertyMetadata((PropertyChangedCallback)null));
			DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
		}
		public DataControlBase DataControl {
			get { return (DataControlBase)GetValue(DataControlProperty); }
			set { SetValue(DataControlProperty, value); }
		}
		public string NoRecordsFoundText {
			get { return (string)GetValue(NoRecordsFoundTextProperty); }
			set { SetValue(NoRecordsFoundTextProperty, value); }
		}
		public string NoRecordsText {
			get { return (string)GetValue(NoRecordsTextProperty); }
			set { SetValue(NoRecordsTextProperty, value); }
		}
		public bool NoRecords { get; private set; }
		void OnDataControlChanged(object oldValue) {
			DataControlBase oldDataControl = oldValue as DataControlBase;
			if(oldDataControl != null)
				oldDataControl.PropertyChanged -= DataControl_PropertyChanged;
			if(DataControl != null)
				DataControl.PropertyChanged += DataControl_PropertyChanged;
			OnViewChanged();
			VisibilityUpdate();
			NoRecordsUpdate();
		}
		/// <summary>
		/// Runs after the DataControl handler is moved because it reads the view from the current
		/// DataControl; it also runs when the control reports a View change, so the view handler
		/// follows view swaps.
		/// </summary>
		void OnViewChanged() {
			if(view != null)
				view.PropertyChanged -= View_PropertyChanged;
			if(DataControl != null)
				view = DataControl.viewCore;
			else
				view = null;
			if(view != null)
				view.PropertyChanged += View_PropertyChanged;
		}
		void View_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(e.PropertyName == DataViewBase.ShowEmptyTextProperty.Name)
				VisibilityUpdate();
			if(e.PropertyName == DataViewBase.SearchStringProperty.Name) {
				NoRecordsUpdate();
				VisibilityUpdate();
			}
		}
		void DataControl_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			// A View change rebinds the view handler first, so the updates below read the new
			// view.
			if(e.PropertyName == "View")
				OnViewChanged();
			if(e.PropertyName == "VisibleRowCount" || e.PropertyName == DataControlBase.ItemsSourceProperty.Name || e.PropertyName == "View" || e.PropertyName == DataControlBase.FilterStringProperty.Name || e.PropertyName == DataControlBase.ShowLoadingPanelProperty.Name) {
				NoRecordsUpdate();
				VisibilityUpdate();
			}
		}
		void NoRecordsUpdate() {
			if(DataControl != null && DataControl.DataProviderBase != null && DataControl.DataView != null) {
				// While a filter or search string is set, NoRecords stays false even if the source
				// is empty.
				if(!String.IsNullOrEmpty(DataControl.FilterString) || !String.IsNullOrEmpty(DataControl.DataView.SearchString)) {
					NoRecords = false;
				} else {
					NoRecords = DataControl.ItemsSource == null || DataControl.DataProviderBase.ListSourceRowCount == 0;
				}
			} else
				NoRecords = false;
			RaisePropertyChanged("NoRecords");
		}
		void VisibilityUpdate() {
			// Stays Hidden while there is no view, empty text is off, or the loading panel shows;
			// Hidden keeps the layout slot reserved.
			if(DataControl == null || DataControl == null || view == null || !view.ShowEmptyText || DataControl.ShowLoadingPanel) {
				Visibility = Visibility.Hidden;
				return;
			}
			int rowCount = DataControl.VisibleRowCount;
			TableView tableView = DataControl.DataView as TableView;
			// With the new item row at the bottom the control shows at exactly one visible row
			// instead of zero; e.g. rowCount 1 shows it, 0 or 2 hide it.
			if(tableView != null)
				Visibility = tableView.NewItemRowPosition == NewItemRowPosition.Bottom ? (rowCount == 1 ? Visibility.Visible : Visibility.Hidden) : (rowCount == 0 ? Visibility.Visible : Visibility.Hidden);
			else
				Visibility = rowCount == 0 ? Visibility.Visible : Visibility.Hidden;
		}
		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string p) {
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(p));
		}
	}
}
