// Stand-in for the control suite's data grid (absent framework), built on WPF's DataGrid (through DataControlBase); its selection follows the current item of its rows, so the first row is focused as soon as rows are set, a click in a row selects it, and GetCellValue reads a row's field.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Garsator.Grid
{
    public partial class GridControl : DataControlBase
    {
        private TableView view;
        private object itemsSource;

        public GridControl()
        {
            base.AutoGenerateColumns = false;
            IsSynchronizedWithCurrentItem = true;
            AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(SelecionaLinhaClicada), true);
        }

        /// <summary>
        /// Never read, and base generation is off, so columns never auto-generate; the real grid
        /// generates them unless the mode is None.
        /// </summary>
        public new AutoGenerateColumnsMode AutoGenerateColumns { get; set; }

        public TableView View
        {
            get { return view; }
            set
            {
                view = value;
                view.Grid = this;
                IsReadOnly = !view.AllowEditing;
                CanUserAddRows = view.AllowEditing;
                if (view.AutoWidth)
                    ColumnWidth = new DataGridLength(1, DataGridLengthUnitType.Star);
            }
        }

        public new object ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                base.ItemsSource = value is IListSource lista ? lista.GetList() : (IEnumerable)value;
            }
        }

        /// <summary>
        /// Handles here are plain Items indexes, so any handle outside 0 to Count-1 gives null; the
        /// real grid also has negative handles for group and new item rows.
        /// </summary>
        public object GetCellValue(int rowHandle, string fieldName)
        {
            if (rowHandle < 0 || rowHandle >= Items.Count)
                return null;
            object linha = Items[rowHandle];
            if (linha is DataRowView registro)
                return registro[fieldName];
            return linha.GetType().GetProperty(fieldName)?.GetValue(linha);
        }

        public void RefreshData()
        {
            Items.Refresh();
        }

        private void SelecionaLinhaClicada(object sender, MouseButtonEventArgs e)
        {
            DependencyObject elemento = e.OriginalSource as DependencyObject;
            while (elemento != null && !(elemento is DataGridRow))
                elemento = elemento is Visual ? VisualTreeHelper.GetParent(elemento) : LogicalTreeHelper.GetParent(elemento);
            if (elemento is DataGridRow linha)
                SelectedItem = linha.Item;
        }
		public DevExpress.Data.Summary.ISummaryItemOwner GroupSummary { get; }
		public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < Items.Count ? Items[rowHandle] : null; }
		public int GetRowHandleByListIndex(int listIndex) { return default; }
		public int GetListIndexByRowHandle(int rowHandle) { return default; }
        public event System.EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;
    }
}
