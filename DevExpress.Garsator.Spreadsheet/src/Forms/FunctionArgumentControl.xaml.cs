/*
 * Shows one function argument row. The name label is bold for required arguments, and the result
 * label's weight and color follow the view model's state. Those are set once on Loaded and again
 * whenever the view model reports a change to "ValueOrType".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.Garsator.Docking;
using System.ComponentModel;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.Garsator.Editors;
using System.Windows.Media;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FunctionArgumentControl : UserControl {
        readonly FunctionArgumentViewModel viewModel;
        Brush errorForegroundBrush;
        public FunctionArgumentControl(FunctionArgumentViewModel viewModel) {
            this.viewModel = viewModel;
            InitializeComponent();
            DataContext = viewModel;
            SetupNameFontWeight();
            viewModel.PropertyChanged += OnIsInvalidOrErrorChanged;
        }
        public ReferenceEdit Editor { get { return editReference; } }
        void OnControlLoaded(object sender, RoutedEventArgs e) {
            InitializeErrorForegroundBrush();
            SetFontWeightAndColor(viewModel.Value);
        }
        void OnIsInvalidOrErrorChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "ValueOrType")
                SetFontWeightAndColor(viewModel.Value);
        }
        /// <summary>
        /// The error brush is copied from the control named "PART_Caption" in the nearest enclosing
        /// LayoutPanel, so it matches that panel caption's color. With no Parent, the field keeps
        /// its previous value.
        /// </summary>
        void InitializeErrorForegroundBrush() {
            if (Parent != null) {
                DevExpress.Garsator.Docking.VisualElements.CaptionControl captionControl = LayoutHelper.FindElementByName(FindLayoutPanel(this), "PART_Caption") as DevExpress.Garsator.Docking.VisualElements.CaptionControl;
                errorForegroundBrush = captionControl.Foreground;
            }
        }
        /// <summary>
        /// Walks up the logical Parent chain, starting with the element itself, and returns the
        /// first LayoutPanel it meets.
        /// </summary>
        FrameworkElement FindLayoutPanel(FrameworkElement element) {
            if(element is LayoutPanel)
                return element;
            return FindLayoutPanel(element.Parent as FrameworkElement);
        }
        void SetupNameFontWeight() {
            if(viewModel.IsRequired)
                lblName.FontWeight = FontWeights.Bold;
        }
        /// <summary>
        /// There are three cases. A value equal to the editor's NullValue gets bold text in the
        /// caption brush. Otherwise IsInvalidOrError gives bold red text, and a valid value gets
        /// normal weight in the name label's color.
        /// </summary>
        void SetFontWeightAndColor(object value) {
            if(value == editReference.NullValue) {
                lblResult.FontWeight = FontWeights.Bold;
                lblResult.Foreground = errorForegroundBrush;
                return;
            }
            if(viewModel.IsInvalidOrError) {
                lblResult.FontWeight = FontWeights.Bold;
                lblResult.Foreground = Brushes.Red;
            }
            else {
                lblResult.FontWeight = FontWeights.Normal;
                lblResult.Foreground = lblName.Foreground;
            }
        }
    }
}
