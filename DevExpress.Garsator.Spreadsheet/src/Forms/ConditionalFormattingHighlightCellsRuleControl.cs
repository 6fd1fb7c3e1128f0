/*
 * Builds the rule-editing control shared by the highlight-cells and text conditional formatting
 * dialogs. Either constructor passes its view model to one setup routine, which binds the view
 * model, sizes the style editor and wires the reference editor, then focuses that editor once the
 * control has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingHighlightCellsRuleControl : ReferenceEditBaseControl {
        public ConditionalFormattingHighlightCellsRuleControl(ConditionalFormattingHighlightCellsRuleViewModel viewModel)
            : base(viewModel) {
            Initialize(viewModel);
        }
        public ConditionalFormattingHighlightCellsRuleControl(ConditionalFormattingTextRuleViewModel viewModel)
            : base(viewModel) {
            Initialize(viewModel);
        }
        /// <summary>
        /// Takes the common base type so both constructors can share it, and InitializeComponent
        /// runs first because the later steps use edtStyle and edtValue.
        /// </summary>
        void Initialize(ConditionalFormattingViewModelBase viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
            // Ties the editor to the view model's spreadsheet control before SetUpReferenceEditor
            // configures it.
            edtValue.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(edtValue, ReferenceEditPositionType.ConditionalFormattingRule, "=", false, false);
            Loaded += OnLoaded;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            // Focusing waits for Loaded, when the editor is part of the displayed tree.
            edtValue.Focus();
        }
    }
}
