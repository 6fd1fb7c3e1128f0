// Stand-in for the control suite's save dialog target behavior (absent framework).
using System;
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.View.Behaviors {
    public class SaveFileDialogViewTargetBehavior : IViewTargetBehavior {
        public Func<IntPtr> MessagesProviderGetter { get; set; }
        public string DialogCaption { get; set; }
        public bool CheckPathExists { get; set; }
        public bool CheckFileExists { get; set; }
        public bool AddExtension { get; set; }
        public bool ValidateNames { get; set; }
        public string DefaultExt { get; set; }
        public Func<IFilterInfo> FilterInfoGetter { get; set; }
        public bool DereferenceLinks { get; set; }
        public bool CreatePrompt { get; set; }
        public bool OverwritePrompt { get; set; }
    }
}
