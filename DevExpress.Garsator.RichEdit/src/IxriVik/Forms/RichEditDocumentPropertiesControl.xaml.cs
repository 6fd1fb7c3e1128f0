/*
 * Works as a WPF dialog page for editing a document's custom properties. It builds a controller
 * from the supplied parameters and makes it the DataContext, so the bindings read and write
 * through it. Button and selection events are forwarded to that controller. Add and Modify pass it
 * a callback that shows an OK/Cancel warning, while Apply and OK both commit through ApplyChanges.
 * A value converter picks a 16x16 link icon for any property item that has a link target.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DevExpress.Garsator.Core;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Model;
using DevExpress.Utils;
using DevExpress.IxriVik.Utils;
using DevExpress.IxriVik.Localization;

namespace DevExpress.IxriVik.Forms {
    public partial class RichEditDocumentPropertiesControl : UserControl, IDialogContent {
        readonly IRichEditControl control;
        readonly DocumentPropertiesFormController controller;
        public RichEditDocumentPropertiesControl(DocumentPropertiesFormControllerParameters controllerParameters) {
            InitializeComponent();
            control = controllerParameters.Control;
            // CreateController is virtual and called from the constructor, so an override runs
            // before a derived constructor's body and must not depend on state set there.
            controller = CreateController(controllerParameters);
            DataContext = controller;
        }
        protected virtual DocumentPropertiesFormController CreateController(DocumentPropertiesFormControllerParameters controllerParameters) {
            return new DocumentPropertiesFormController(controllerParameters);
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e) {
            // The delegate runs only when the controller asks for it; it returns true when the
            // user picks OK in the warning box and false for any other result.
            controller.AddProperty(delegate() {
                return ShowWarningDialog() == MessageBoxResult.OK;
            });
            // Focus goes back to the name editor so the next entry can be typed at once.
            edtName.Focus();
        }
        private void btnModify_Click(object sender, RoutedEventArgs e) {
            controller.ModifyProperty(delegate() {
                return ShowWarningDialog() == MessageBoxResult.OK;
            });
            edtName.Focus();
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e) {
            if (controller != null)
                controller.DeleteProperty();
            edtName.Focus();
        }
        private void lstPredefinedProperties_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            // The chosen predefined name is copied into the editor and fully selected, so typing
            // replaces it.
            edtName.EditValue = lstPredefinedProperties.SelectedItem;
            edtName.SelectAll();
            edtName.Focus();
        }
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (controller != null)
                controller.PropertyIndex = grid.SelectedIndex;
        }
        /// <summary>
        /// Clicking an already selected row raises no SelectionChanged, so the index is assigned
        /// again on mouse-up to keep the controller in step.
        /// </summary>
        private void ListViewItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if(sender is ListViewItem && controller != null) {
                controller.PropertyIndex = this.grid.SelectedIndex;
            }
        }
        protected internal virtual MessageBoxResult ShowWarningDialog() {
            string message = DevExpress.Garsator.RichEdit.Localization.GarsatorRichEditLocalizer.GetString(DevExpress.Garsator.RichEdit.RichEditControlStringId.Msg_ErrorInvalidCustomPropertyValue);
            return DXMessageBox.Show(message, System.Windows.Forms.Application.ProductName, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
        }
        /// <summary>
        /// Nothing here stops the dialog from closing with OK; OnOk then commits the edits.
        /// </summary>
        bool IDialogContent.CanCloseWithOKResult() {
            return true;
        }
        void IDialogContent.OnApply() {
            controller.ApplyChanges();
        }
        void IDialogContent.OnOk() {
            controller.ApplyChanges();
        }
    }
    public class DocumentPropertyImageConverter : System.Windows.Data.IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            CustomPropertyItem item = value as CustomPropertyItem;
            if (item == null)
                return null;
            // Items without a link target show no icon.
            if (item.LinkTarget == null)
                return null;
            BitmapImage imageSource = new BitmapImage();
            imageSource.BeginInit();
            // StreamSource has to be set between BeginInit and EndInit; IsNotExistLink picks the
            // missing-link icon over the normal link icon.
            if (item.IsNotExistLink)
                imageSource.StreamSource = ExternalResourceImageLoader.GetResourceStream("NoExistLink_16x16.png", DevExpress.Utils.Design.ImageType.Colored);
            else
                imageSource.StreamSource = ExternalResourceImageLoader.GetResourceStream("ExistLink_16x16.png", DevExpress.Utils.Design.ImageType.Colored);
            imageSource.EndInit();
            return imageSource;
        }
        /// <summary>
        /// The conversion is one-way, so binding back always yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }
}
