/*
 * A dialog body that binds its view to an encryption settings object and decides whether the
 * dialog may close with OK by comparing the entered password with the password already on the
 * document model.
 */
namespace DevExpress.IxriVik.Forms
{
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Utils;
    using DevExpress.Garsator.Core;
    using DevExpress.IxriVik;
    using DevExpress.IxriVik.Internal;

    public partial class EncryptDocumentControl : UserControl, IDialogContent
    {
        private readonly DevExpress.IxriVik.IRichEditControl control;
        private readonly EncryptionInfo encryptionInfo;

        public EncryptDocumentControl(DevExpress.IxriVik.IRichEditControl control, EncryptionInfo encryptionInfo)
        {
            Guard.ArgumentNotNull(control, "control");
            Guard.ArgumentNotNull(encryptionInfo, "encryptionInfo");
            this.control = control;
            this.encryptionInfo = encryptionInfo;
            InitializeComponent();
            // Makes the XAML bindings read and write the supplied encryption info, so entered
            // values land there.
            this.DataContext = this.encryptionInfo;
        }

        private DevExpress.IxriVik.Model.DocumentModel DocumentModel
        {
            // The cast expects the control's inner control to be an InnerRichEditDocumentServer;
            // any other type throws InvalidCastException.
            get { return ((InnerRichEditDocumentServer)this.control.InnerControl).DocumentModel; }
        }

        public bool CanCloseWithOKResult()
        {
            // The checks run in order and stop at the first true one. An unchanged or empty
            // password closes the dialog at once. Otherwise the control is asked to confirm the
            // password, and its answer decides.
            return ((DevExpress.Office.Crypto.EncryptionOptions)this.DocumentModel.Encryption).Password == this.encryptionInfo?.Password || string.IsNullOrEmpty(this.encryptionInfo?.Password) || this.control.AskPasswordConfirmation(this.encryptionInfo.Password);
        }
        public void OnOk()
        {
        }
        public void OnApply()
        {
        }
    }
}
