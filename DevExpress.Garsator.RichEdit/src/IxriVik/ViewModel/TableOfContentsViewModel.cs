/*
 * View model for a table-of-contents dialog that mirrors a form controller's settings as bindable
 * properties. Init builds the controller around a preview editor and queues Initialize on the
 * dispatcher. Initialize copies the controller's values in. After that, each On...Changed
 * callback, which the POCO proxy calls when its property changes, pushes the new value straight
 * back to the controller, so the preview can follow edits. ApplyChanges then commits what the
 * controller holds.
 */
using DevExpress.Utils;
using DevExpress.Garsator.RichEdit.UI;
using DevExpress.IxriVik.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using System.ComponentModel.DataAnnotations;
namespace DevExpress.IxriVik.ViewModel {
    [POCOViewModel]
    public class TableOfContentsViewModel {
        TOCFormControllerParameters parameters;
        public static TableOfContentsViewModel Create(TOCFormControllerParameters parameters) {
            return ViewModelSource.Create(() => new TableOfContentsViewModel(parameters));
        }
        protected TableOfContentsViewModel(TOCFormControllerParameters parameters) {
            Guard.ArgumentNotNull(parameters, "parameters");
            this.parameters = parameters;
        }
        public TOCFormControllerParameters Parameters { get { return parameters; } }
        /// <summary>
        /// Controller stays null until Initialize runs, and every change callback below
        /// dereferences it, so these properties must not be set before then.
        /// </summary>
        public virtual int MaxLevelsValue { get; set; }
        public virtual bool UseLevels { get; set; }
        public virtual bool ShowPageNumbers { get; set; }
        public virtual bool RightAlignPageNumbers { get; set; }
        public virtual bool UseHyperlinks { get; set; }
        public virtual TableOfContentsFormController Controller { get; set; }
        public void Initialize(TableOfContentsFormController tocController) {
            Controller = tocController;
            // Each assignment here can fire its change callback, which writes the same value back
            // to the controller.
            MaxLevelsValue = Controller.MaxLevelsValue;
            ShowPageNumbers = Controller.ShowPageNumbers;
            RightAlignPageNumbers = Controller.RightAlignPageNumbers;
            UseHyperlinks = Controller.UseHyperlinks;
            UseLevels = Controller.UseLevels;
        }
        protected void OnMaxLevelsValueChanged() {
            Controller.MaxLevelsValue = MaxLevelsValue;
        }
        protected void OnShowPageNumbersChanged() {
            Controller.ShowPageNumbers = ShowPageNumbers;
        }
        protected void OnRightAlignPageNumbersChanged() {
            Controller.RightAlignPageNumbers = RightAlignPageNumbers;
        }
        protected void OnUseHyperlinksChanged() {
            Controller.UseHyperlinks = UseHyperlinks;
        }
        protected void OnUseLevelsChanged() {
            Controller.UseLevels = UseLevels;
        }
        public void Init(PreviewRichEditControl previewRichEditControl) {
            // The template is applied before the controller is created, so the control's visual
            // tree exists when the controller is built; the control's current ActualWidth is
            // truncated to int and passed along.
            previewRichEditControl.ApplyTemplate();
            var controller = new TableOfContentsFormController(previewRichEditControl, Parameters, (int)previewRichEditControl.ActualWidth);
            // BeginInvoke only queues Initialize on the UI thread, so Controller and the bound
            // properties stay unset until the dispatcher runs it.
            previewRichEditControl.Dispatcher.BeginInvoke((System.Action)(() => Initialize(controller)));
        }
        public void ApplyChanges() {
            Controller.ApplyChanges();
        }
    }
}
