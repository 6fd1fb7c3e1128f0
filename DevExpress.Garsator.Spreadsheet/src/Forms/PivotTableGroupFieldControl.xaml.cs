/*
 * Builds the grouping panel for a pivot field in one of two modes, chosen once in the constructor.
 * Date mode binds start and end dates, a multi-select list of time units and a day count. Numeric
 * mode binds start and end numbers and an interval. In both modes, editing a start or end editor
 * unticks StartingAt or EndingAt, and ticking one resets StartValue or EndValue to the view
 * model's default bound. The selected time units can be read back as strings through
 * GetSelectedTimeTypesList.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
using System;
using System.ComponentModel;


namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PivotTableGroupFieldControl : UserControl {
        PivotTableGroupFieldViewModel viewModel;

        /// <summary>
        /// Date-mode events are subscribed before InitializeTimeType fills the selection, so any
        /// change notification raised by that first selection already updates the view model's
        /// flags. The shared subscriptions are added last.
        /// </summary>
        public PivotTableGroupFieldControl(PivotTableGroupFieldViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            this.viewModel = viewModel;
            if(this.viewModel.IsGroupByDate) {
                SetBindingsInDateMode();
                SubscribeEventsInDateMode();
                InitializeTimeType();
            }
            else {
                SetBindingsInNumericMode();
            }
            SubscribeEvents();
        }

        /// <summary>
        /// Unlike numeric mode, the start and end editors bind to StartDateValue and EndDateValue.
        /// The day-count label and editor are both enabled only through NumberOfDaysEnabled.
        /// </summary>
        void SetBindingsInDateMode() {
            lbTimeType.ItemsSource = viewModel.GroupByValues;
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("StartingAt");
            chkStartingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("EndingAt");
            chkEndingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("StartDateValue");
            edtStartingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("EndDateValue");
            edtEndingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("NumberOfDays");
            edtNumberOfDays.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("NumberOfDaysEnabled");
            lblNumberOfDays.SetBinding(CheckEdit.IsEnabledProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("NumberOfDaysEnabled");
            edtNumberOfDays.SetBinding(CheckEdit.IsEnabledProperty, binding);
        }

        /// <summary>
        /// Binds StartValue, EndValue and IntervalValue, and leaves the time-type list and
        /// day-count controls unbound.
        /// </summary>
        void SetBindingsInNumericMode() {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("StartingAt");
            chkStartingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("EndingAt");
            chkEndingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("StartValue");
            edtStartingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("EndValue");
            edtEndingAt.SetBinding(CheckEdit.EditValueProperty, binding);

            binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("IntervalValue");
            edtByNumber.SetBinding(CheckEdit.EditValueProperty, binding);
        }
        void SubscribeEvents() {
            edtStartingAt.EditValueChanging += OnStartingAtEditValueChanging;
            edtEndingAt.EditValueChanging += OnEndingAtEditValueChanging;
            viewModel.PropertyChanged += OnPropertyChanged;
        }

        void SubscribeEventsInDateMode() {
            lbTimeType.EditValueChanged += OnTimeTypeEditValueChanged;
        }

        /// <summary>
        /// Clears the list, then adds each enum member set in GroupBy through its display string in
        /// GroupByTable. The none value is skipped, so it never appears as a selection.
        /// </summary>
        void InitializeTimeType() {
            lbTimeType.UnSelectAll();
            foreach(PivotCacheGroupValuesBy enumValue in Enum.GetValues(typeof(PivotCacheGroupValuesBy))) {
                if(viewModel.GroupBy.HasFlag(enumValue) && enumValue != PivotCacheGroupValuesBy.none) {
                    lbTimeType.SelectedItems.Add(viewModel.GroupByTable[enumValue]);
                }
            }
        }

        void OnTimeTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            // Index 3 is the days entry. The day count is enabled only when that entry is the
            // single selected unit, so selecting index 3 alone enables it and adding any other
            // unit disables it again.
            int daysIndex = 3;
            viewModel.IsAnyTimeTypeSelected = lbTimeType.SelectedItems.Count != 0;
            viewModel.NumberOfDaysEnabled = lbTimeType.SelectedItems.Count == 1 && lbTimeType.SelectedIndex == daysIndex;
        }

        /// <summary>
        /// Any edit to the start value unticks StartingAt, and the end handler below does the same
        /// for EndingAt.
        /// </summary>
        void OnStartingAtEditValueChanging(object sender, EditValueChangingEventArgs e) {
            viewModel.StartingAt = false;
        }
        void OnEndingAtEditValueChanging(object sender, EditValueChangingEventArgs e) {
            viewModel.EndingAt = false;
        }
        /// <summary>
        /// When StartingAt or EndingAt turns true, the matching value is reset to DefaultMinValue
        /// or DefaultMaxValue. The changing handler is detached around the assignment so the reset,
        /// if it reaches the editor, does not untick the flag that caused it.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "StartingAt" && viewModel.StartingAt) {
                edtStartingAt.EditValueChanging -= OnStartingAtEditValueChanging;
                viewModel.StartValue = viewModel.DefaultMinValue;
                edtStartingAt.EditValueChanging += OnStartingAtEditValueChanging;
            }
            if (e.PropertyName == "EndingAt" && viewModel.EndingAt) {
                edtEndingAt.EditValueChanging -= OnEndingAtEditValueChanging;
                viewModel.EndValue = viewModel.DefaultMaxValue;
                edtEndingAt.EditValueChanging += OnEndingAtEditValueChanging;
            }
        }

        /// <summary>
        /// Returns the selected entries in SelectedItems order, keeping only those that are
        /// strings.
        /// </summary>
        public List<string> GetSelectedTimeTypesList() {
            return lbTimeType.SelectedItems.OfType<string>().ToList();
        }
    }
}
