/*
 * Adapts toolbar, search and breadcrumb pieces to the dialog interfaces IDialogSearch,
 * IDialogHelp, IDialogNewFolder and IBreadCrumbDataAdapter. Each control class keeps a private
 * event and exposes it only through an explicit interface event, so callers must hold the
 * interface to subscribe. Each control raises its event after the base class has handled the user
 * action. Setter-only interface properties map onto IsVisible or IsEnabled of the underlying item.
 * FileDialogToolbar fixes toolbar defaults, and DelegateBreadCrumbDataAdapter routes every adapter
 * call to a delegate supplied at construction.
 */
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;
using System;
using System.Windows.Media;

namespace DevExpress.Garsator.Dialogs.Native {
    public class FileDialogSearchControl : SearchControl, IDialogSearch {
        /// <summary>
        /// Only reachable through IDialogSearch; handlers go into the private ISearchTextChanged
        /// field, which the override below raises.
        /// </summary>
        event EventHandler IDialogSearch.SearchTextChanged { add { ISearchTextChanged += value; } remove { ISearchTextChanged -= value; } }
        /// <summary>
        /// Lets the base control process the new text first, then notifies interface subscribers
        /// with empty args, so the old and new values are not passed on.
        /// </summary>
        protected override void SearchTextChanged(string oldValue, string newValue) {
            base.SearchTextChanged(oldValue, newValue);
            ISearchTextChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Forwards to the inherited SearchText in both directions.
        /// </summary>
        string IDialogSearch.SearchText { get { return base.SearchText; } set { base.SearchText = value; } }
        event EventHandler ISearchTextChanged;
    }
    public class FileDialogHelpButton : BarButtonItem, IDialogHelp {
        public FileDialogHelpButton() {
            Glyph = PlatformHelper.GetSvgImage("Images/Svg/HelpButton.svg");
        }

        /// <summary>
        /// Write-only: the dialog shows or hides the button, and nothing reads the value back
        /// through the interface.
        /// </summary>
        bool IDialogHelp.ShowHelp { set { IsVisible = value; } }

        event EventHandler IDialogHelp.RequestHelp { add { RequestHelp += value; } remove { RequestHelp -= value; } }

        event EventHandler RequestHelp;

        /// <summary>
        /// Runs the base click handling before raising RequestHelp, which carries no data; with no
        /// subscribers the click does nothing beyond the base handling.
        /// </summary>
        protected override void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
            base.OnItemClick(link, linkControl);
            RequestHelp?.Invoke(this, EventArgs.Empty);
        }
    }
    public class FileDialogNewFolderButton : BarButtonItem, IDialogNewFolder {
        public FileDialogNewFolderButton() {
            // Unlike the help button, this item shows its localized caption next to the glyph.
            BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
            Glyph = PlatformHelper.GetSvgImage("Images/Svg/Folder.svg");
            Content = DialogsLocalizer.Active.GetLocalizedString(DialogsStringId.FileDialogCreateNewFolderButton);
        }
        /// <summary>
        /// Write-only mapping onto IsEnabled.
        /// </summary>
        bool IDialogNewFolder.CanMakeNewFolder { set { IsEnabled = value; } }

        event EventHandler IDialogNewFolder.MakeNewFolder { add { MakeNewFolder += value; } remove { MakeNewFolder -= value; } }

        event EventHandler MakeNewFolder;
        /// <summary>
        /// Raises MakeNewFolder after base click handling; the button itself creates nothing, and
        /// any work is left to subscribers.
        /// </summary>
        protected override void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
            base.OnItemClick(link, linkControl);
            MakeNewFolder?.Invoke(this, EventArgs.Empty);
        }
    }
    public class FileDialogToolbar : ToolBarControl {
        /// <summary>
        /// Overrides only the default metadata for these properties, so every FileDialogToolbar
        /// starts as a fixed, non-customizable, non-focusable strip with small glyphs, spanning the
        /// whole row and with no background; values set explicitly on an instance still take
        /// precedence.
        /// </summary>
        static FileDialogToolbar() {
            Mvvm.UI.Native.DependencyPropertyRegistrator<FileDialogToolbar>.New()
                .OverrideMetadata(AllowQuickCustomizationProperty, false)
                .OverrideMetadata(AllowCustomizationMenuProperty, false)
                .OverrideMetadata(AllowCollapseProperty, false)
                .OverrideMetadata(AllowDropProperty, false)
                .OverrideMetadata(AllowHideProperty, false)
                .OverrideMetadata(GlyphSizeProperty, GlyphSize.Small)
                .OverrideMetadata(IsTabStopProperty, false)
                .OverrideMetadata(FocusableProperty, false)
                .OverrideMetadata(UseWholeRowProperty, true)
                .OverrideMetadata(ShowDragWidgetProperty, false)
                .OverrideMetadata(ShowBackgroundProperty, false);
        }
    }
    /// <summary>
    /// Implements IBreadCrumbDataAdapter by pure forwarding: each interface method calls the
    /// delegate of the same role with its argument and returns the result unchanged, so all
    /// navigation, path parsing and child loading behaviour comes from the caller. No delegate is
    /// checked for null, so a null passed to the constructor surfaces only when that member is
    /// first called.
    /// </summary>
    public class DelegateBreadCrumbDataAdapter : IBreadCrumbDataAdapter {
        readonly Func<object, string> GetDisplayData;
        readonly Func<object, ImageSource> GetImageSource;
        readonly Func<object, object> GetParent;
        readonly Func<object, bool> HasChildren;
        readonly Func<object, System.Threading.Tasks.Task> GetQueryChildrenTask;
        readonly Action<object> CancelQueryChildrenTask;
        readonly Func<object, System.Collections.Generic.IEnumerable<object>> GetChildren;
        readonly Func<object, string> GetPath;
        readonly Func<string, object> ParsePath;
        /// <summary>
        /// Arguments map one-to-one onto the fields in declaration order, and none is optional.
        /// </summary>
        public DelegateBreadCrumbDataAdapter(Func<object, string> getDisplayData, Func<object, ImageSource> getImageSource, Func<object, object> getParent, Func<object, bool> hasChildren, Func<object, System.Threading.Tasks.Task> getQueryChildrenTask, Action<object> cancelQueryChildrenTask, Func<object, System.Collections.Generic.IEnumerable<object>> getChildren, Func<object, string> getPath, Func<string, object> parsePath) {
            this.GetDisplayData = getDisplayData;
            this.GetImageSource = getImageSource;
            this.GetParent = getParent;
            this.HasChildren = hasChildren;
            this.GetQueryChildrenTask = getQueryChildrenTask;
            this.CancelQueryChildrenTask = cancelQueryChildrenTask;
            this.GetChildren = getChildren;
            this.GetPath = getPath;
            this.ParsePath = parsePath;
        }
        string IBreadCrumbDataAdapter.GetDisplayData(object item) {
            return GetDisplayData(item);
        }
        object IBreadCrumbDataAdapter.GetParent(object child) {
            return GetParent(child);
        }
        ImageSource IBreadCrumbDataAdapter.GetImageSource(object item) {
            return GetImageSource(item);
        }
        string IBreadCrumbDataAdapter.GetPath(object item) {
            return GetPath(item);
        }
        object IBreadCrumbDataAdapter.ParsePath(string path) {
            return ParsePath(path);
        }
        bool IBreadCrumbDataAdapter.HasChildren(object item) {
            return HasChildren(item);
        }
        System.Threading.Tasks.Task IBreadCrumbDataAdapter.QueryChildren(object parent) {
            return GetQueryChildrenTask(parent);
        }
        void IBreadCrumbDataAdapter.CancelQueryChildren(object parent) {
            CancelQueryChildrenTask(parent);
        }
        System.Collections.Generic.IEnumerable<object> IBreadCrumbDataAdapter.GetChildren(object parent) {
            return GetChildren(parent);
        }
    }
}
