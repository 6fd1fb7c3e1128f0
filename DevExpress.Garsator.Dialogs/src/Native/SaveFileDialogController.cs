/*
 * Controller for the save-file dialog. It adds create and overwrite prompt options to the file
 * dialog settings, copies all of them into a save-specific target behavior, and supplies a
 * save-specific bottom pane.
 */
using System.ComponentModel;
using DevExpress.Dialogs.Core;
using DevExpress.Dialogs.Core.Base.Helpers;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Dialogs.Core.View.Behaviors;

namespace DevExpress.Garsator.Dialogs.Native {
    public class SaveFileDialogController : FileDialogController {
        [DefaultValue(false)]
        public bool CreatePrompt { get; set; }
        [DefaultValue(true)]
        public bool OverwritePrompt { get; set; }

        public SaveFileDialogController() : base() { }

        /// <summary>
        /// Runs from the base constructor through Reset, so a new controller starts with
        /// CreatePrompt false and OverwritePrompt true.
        /// </summary>
        protected override void ResetProperties() {
            base.ResetProperties();
            CreatePrompt = false;
            OverwritePrompt = true;
        }
        /// <summary>
        /// Option values are copied when the behavior is created, so later changes to the
        /// controller do not reach it. The window handle and the filter are read through lambdas
        /// each time they are used, so they reflect the current DialogWindowHandle and ShellModel.
        /// </summary>
        internal override IViewTargetBehavior CreateTargetBehavior() {
            var result = new SaveFileDialogViewTargetBehavior();
            result.MessagesProviderGetter = () => DialogWindowHandle;
            result.DialogCaption = DialogsLocalizer.GetString(DialogsStringId.SaveDialogCaption);
            result.CheckPathExists = CheckPathExists;
            result.CheckFileExists = CheckFileExists;
            result.AddExtension = AddExtension;
            result.ValidateNames = ValidateNames;
            result.DefaultExt = DefaultExt;
            result.FilterInfoGetter = () => {
                return ShellModel.ViewController.Filter;
            };
            result.DereferenceLinks = DereferenceLinks;
            result.CreatePrompt = CreatePrompt;
            result.OverwritePrompt = OverwritePrompt;
            return result;
        }
        protected override IFileDialogBottomPaneBehavior CreateBottomPaneBehavior() {
            return new SaveDialogBottomPaneBehavior(this);
        }
    }
}
