/*
 * Provides the table-style gallery for a WPF rich-edit control, where each entry is a
 * TableStyleItem that shows a preview image of one table style and offers modify and delete
 * commands. RichEditTableStyleGallery creates the inner control and builds one TableStyleItem per
 * style. Each item asks a helper to draw a GDI+ bitmap of a sample table in its style, converts it
 * to a WPF BitmapSource through an HBITMAP and then frees the HBITMAP. The preview is redrawn only
 * when a hash of the style changes. Both commands take the item's style formatting object as their
 * parameter and find the live table style in the document model by name.
 */
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Images;
using DevExpress.Office.Utils;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Forms;
using DevExpress.IxriVik.Internal;
using DevExpress.IxriVik.Localization;
using DevExpress.IxriVik.Model;
using DevExpress.IxriVik.Utils;
using DevExpress.Garsator.Core;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace DevExpress.Garsator.RichEdit.UI {
    /// <summary>
    /// Base for the item commands: CanExecute returns true for any parameter, CanExecuteChanged is
    /// never raised, and Execute does nothing unless overridden.
    /// </summary>
    abstract class TableStyleCommand : ICommand {
        RichEditControl richEditControl;
        public TableStyleCommand(RichEditControl richEditControl) {
            this.richEditControl = richEditControl;
        }
        protected RichEditControl RichEditControl { get { return richEditControl; } }
#pragma warning disable CS0067 // The event 'TableStyleCommand.CanExecuteChanged' is never used
        public event EventHandler CanExecuteChanged;
#pragma warning restore CS0067 // The event 'TableStyleCommand.CanExecuteChanged' is never used
        public bool CanExecute(object parameter) {
            return true;
        }
        public virtual void Execute(object parameter) {
        }
    }
    class ModifyTableStyleCommand : TableStyleCommand {
        public ModifyTableStyleCommand(RichEditControl richEditControl)
            : base(richEditControl) {
        }
        public override void Execute(object parameter) {
            // The parameter must be a StyleFormattingBase, or the cast throws
            // InvalidCastException.
            StyleFormattingBase styleFormating = (StyleFormattingBase)parameter;
            // The style is found by its name rather than its localized caption, and the form opens
            // for that document style.
            RichEditControl.ShowTableStyleForm(RichEditControl.DocumentModel.TableStyles.GetStyleByName(styleFormating.GetStyleName(RichEditControl.DocumentModel)));
        }
    }
    class DeleteTableStyleCommand : TableStyleCommand {
        public DeleteTableStyleCommand(RichEditControl richEditControl)
            : base(richEditControl) {
        }
        public override void Execute(object parameter) {
            StyleFormattingBase style = (StyleFormattingBase)parameter;
            // The localized style name is inserted into the localized template, and the Windows
            // Forms product name is used as the dialog caption.
            String message = String.Format(IxriVikLocalizer.GetString(IxriVikStringId.Msg_DeleteTableStyle), style.GetLocalizedStyleName(RichEditControl.DocumentModel));
            // The style is deleted only on a Yes answer, and it is found by name the same way the
            // modify command finds it.
            if (DXMessageBox.Show(message, System.Windows.Forms.Application.ProductName, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                RichEditControl.DocumentModel.TableStyles.Delete(RichEditControl.DocumentModel.TableStyles.GetStyleByName(style.GetStyleName(RichEditControl.DocumentModel)));
        }
    }
    public class TableStyleItem : IStyleItem, INotifyPropertyChanged {
        ICommand modifyTableStyleCommand;
        ICommand deleteTableStyleCommand;
        StyleFormattingBase style;
        string styleName;
        BitmapSource bitmapSource;
        /// <summary>
        /// Stores the style hash from the last preview that was drawn; it starts at 0, so the first
        /// UpdateProperties call draws a preview unless the hash is 0.
        /// </summary>
        int galleryHash;
        readonly RichEditControl richEditControl;
        PropertyChangedEventHandler onPropertyChanged;
        /// <summary>
        /// Frees the GDI handle that Bitmap.GetHbitmap creates, since that handle is not released
        /// when the Bitmap is disposed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        public TableStyleItem(RichEditControl richEditControl, StyleFormattingBase style) {
            this.richEditControl = richEditControl;
            Style = style;
            UpdateProperties();
            this.modifyTableStyleCommand = new ModifyTableStyleCommand(richEditControl);
            this.deleteTableStyleCommand = new DeleteTableStyleCommand(richEditControl);
        }
        public RichEditControl RichEditControl { get { return richEditControl; } }
        DocumentModel DocumentModel { get { return richEditControl.DocumentModel; } }
        public ICommand ModifyTableStyleCommand { get { return modifyTableStyleCommand; } }
        public ICommand DeleteTableStyleCommand { get { return deleteTableStyleCommand; } }
        /// <summary>
        /// Each setter raises PropertyChanged only when the new value differs from the current one.
        /// </summary>
        public StyleFormattingBase Style { get { return style; } set { if (Style == value) return; style = value; OnPropertyChanged("Style"); } }
        public string StyleName { get { return styleName; } set { if (StyleName == value) return; styleName = value; OnPropertyChanged("StyleName"); } }
        public BitmapSource BitmapSource { get { return bitmapSource; } set { if (BitmapSource == value) return; bitmapSource = value; OnPropertyChanged("BitmapSource"); } }
        public void UpdateProperties() {
            StyleName = Style.GetLocalizedCaption(DocumentModel);
            Table sourceTable = TableStyleGalleryHelper.GetSourceTable(DocumentModel);
            // The hash comes from the style found by id in the model, so an edit to that style
            // changes the hash and forces a redraw.
            int newHash = TableStyleGalleryHelper.CalculateHash(DocumentModel.TableStyles.GetStyleById(Style.StyleId));
            if (this.galleryHash != newHash) {
                using (Bitmap bitmap = TableStyleGalleryHelper.CreateBitmap(DocumentModel, sourceTable, Style, 80, 56, 15, 10)) {
                    // The finally block deletes this handle even when the conversion throws, and
                    // the bitmap is disposed once the using block ends.
                    IntPtr hBitmap = bitmap.GetHbitmap();
                    try {
                        this.BitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                            hBitmap,
                            IntPtr.Zero,
                            Int32Rect.Empty,
                            BitmapSizeOptions.FromEmptyOptions());
                    }
                    finally {
                        DeleteObject(hBitmap);
                    }
                }
                // The hash is stored only after a successful conversion, so if the conversion
                // throws, the next call tries again.
                this.galleryHash = newHash;
            }
        }
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged {
            add {
                this.onPropertyChanged += value;
            }
            remove {
                this.onPropertyChanged -= value;
            }
        }
        void OnPropertyChanged(string propertyName) {
            // Copying the delegate to a local first keeps it from becoming null between the check
            // and the call.
            PropertyChangedEventHandler handler = this.onPropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
    public class RichEditTableStyleGallery : RichEditStyleGallery {
        public RichEditTableStyleGallery() {
        }
        protected internal override RichEditStyleControl CreateInnerControl() {
            return new RichEditTableStyleControl(this);
        }
        /// <summary>
        /// The character properties are ignored, because the item needs only the control and the
        /// style.
        /// </summary>
        protected override IStyleItem CreateStyleItem(RichEditControl control, StyleFormattingBase style, CharacterProperties properties) {
            return new TableStyleItem(control, style);
        }
    }
}
