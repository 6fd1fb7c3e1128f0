/*
 * Contracts between the dialog logic and its WPF parts: a breadcrumb adapter that walks a tree of
 * opaque items and converts them to and from paths, a painter for owner-drawn context menus,
 * attachable behaviors, and small view surfaces for help, new folder, accept and cancel buttons,
 * search, the file bottom pane and the view mode chooser. Several of these properties are
 * write-only, so the logic pushes state into a view and hears back through events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Media;

using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.ContextMenu;
using DevExpress.Dialogs.Core.View;

namespace DevExpress.Garsator.Dialogs.Native {
	delegate void DialogClosedEventHandler(object sender, DialogClosedEventArgs e);
	delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs e);
	delegate void MakeNewFolderRequestEventHandler(object sender, MakeNewFolderRequestEventArgs e);
	public interface IBreadCrumbDataAdapter {
		string GetDisplayData(object item);
		ImageSource GetImageSource(object item);
		object GetParent(object child);
		bool HasChildren(object item);
		/// <summary>
		/// Children are loaded through a Task, and CancelQueryChildren takes the same parent object
		/// as the query it cancels.
		/// </summary>
		Task QueryChildren(object parent);
		void CancelQueryChildren(object parent);
		IEnumerable<object> GetChildren(object parent);
		/// <summary>
		/// GetPath and ParsePath convert between an item and its text path.
		/// </summary>
		string GetPath(object item);
		object ParsePath(string path);
	}
	public interface IContextMenuPainter {
		System.Drawing.Color GetMenuBackGroundColor();
		/// <summary>
		/// Measures and draws menu items with a System.Drawing Graphics, so menus are painted with
		/// GDI+ rather than WPF.
		/// </summary>
		SIZE MeasureItem(System.Drawing.Graphics g, MenuItemInfoBase menuItemInfo);
		void DrawItem(System.Drawing.Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo);
	}
	/// <summary>
	/// A behavior binds to one component through Attach; Detach takes no argument, so the behavior
	/// must keep what it attached to.
	/// </summary>
	public interface IDialogBehavior<T> {
		void Attach(T dialogComponent);
		void Detach();
	}
	public interface IDialogHelp {
		bool ShowHelp { set; }
		event EventHandler RequestHelp;
	}
	public interface IDialogNewFolder {
		bool CanMakeNewFolder { set; }
		event EventHandler MakeNewFolder;
	}
	public interface IDialogOperationPanel {
		string AcceptButtonName { set; }
		string CancelButtonName { set; }
		event EventHandler Accept;
		event EventHandler Cancel;
	}
	public interface IDialogSearch {
		string SearchText { get; set; }
		event EventHandler SearchTextChanged;
	}
	public interface IFileDialogBottomPane : IDialogOperationPanel {
		string Caption { set; }
		string Text { get; set; }
		object FiltersSource { set; }
		int SelectedFilterIndex { get; set; }
		event EventHandler SelectedFilterIndexChanged;
		event EventHandler TextEditorFocused;
	}
	public interface IFileDialogViewModeChooser {
		ViewMode ViewMode { get; set; }
		int IconSize { get; set; }
		event EventHandler ViewModeChanged;
		event EventHandler IconSizeChanged;
	}
}
