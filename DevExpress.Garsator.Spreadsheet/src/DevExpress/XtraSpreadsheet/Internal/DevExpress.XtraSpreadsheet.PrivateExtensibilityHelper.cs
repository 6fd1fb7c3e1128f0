/*
 * Plugs the WPF spreadsheet control into spreadsheet services that are shared across platforms.
 * The command factory first asks its base class for a command constructor. Only when that fails
 * does it look for one that takes the concrete SpreadsheetControl, so command types written
 * against either signature can be created. The thread-sync service hands actions to the control's
 * BeginInvoke so they run later on the UI thread. The accessor holds a control reference that its
 * constructor checks for null.
 */
using System;
using System.Reflection;
using System.Windows;
using DevExpress.Office.Printing;
using DevExpress.Office.Services.Implementation;
using DevExpress.Office.Utils;
using DevExpress.Printing.Core;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.Utils.Drawing;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Drawing;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Printing;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.XtraSpreadsheet.Services.Implementation;
using DevExpress.XtraSpreadsheet.Native;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms.Native;
using DevExpress.XtraSpreadsheet.Printing.Native;
using DevExpress.Emf;
using System.Drawing.Imaging;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Forms;
using System.Printing;
using DevExpress.XtraSpreadsheet.Services.Native;
using DevExpress.Data.Utils;
using Windows = System.Windows;
using DevExpress.Office.Drawing;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using System.IO.Packaging;
using System.Windows.Controls;
using DevExpress.Office.Extensions;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace DevExpress.XtraSpreadsheet.Internal {
	public class GarsatorSpreadsheetCommandFactoryService : SpreadsheetCommandFactoryService { 
		/// <summary>
		/// Signature searched for in the fallback: a single SpreadsheetControl parameter. It is
		/// static and read-only, so one array serves every lookup.
		/// </summary>
		static readonly Type[] constructorParametersInterface = new Type[] { typeof(SpreadsheetControl) };
		public GarsatorSpreadsheetCommandFactoryService(ISpreadsheetControl control) : base(control) { }
		/// <summary>
		/// Reflection lookup with a fallback. A null from the base means the command type has no
		/// constructor the base recognizes, and only then is the one-argument SpreadsheetControl
		/// constructor tried. If that is also missing, null is returned.
		/// </summary>
		protected internal override ConstructorInfo GetConstructorInfo(Type commandType) {
			ConstructorInfo info = base.GetConstructorInfo(commandType);
			if (info == null) {
				info = commandType.GetConstructor(constructorParametersInterface);
			}
			return info;
		}
		protected internal override void PopulateConstructorTable(SpreadsheetCommandConstructorTable table) {
			base.PopulateConstructorTable(table);
		}
	}
	class ControlThreadSyncService : IThreadSyncService {
		readonly SpreadsheetControl control;
		public ControlThreadSyncService(SpreadsheetControl control) {
			Guard.ArgumentNotNull(control, "control");
			this.control = control;
		}
		/// <summary>
		/// Queues the action instead of running it, so the call can return before the action
		/// executes, and callers should not rely on its side effects right away.
		/// </summary>
		public void EnqueueInvokeInUIThread(Action action) => control.BeginInvoke(action);
	}
	public class SpreadsheetBarItemCommandUIState : Office.Internal.BarItemCommandUIState {
		public SpreadsheetBarItemCommandUIState(BarItem item) : base(item) {
		}
	}
	public class SpreadsheetControlAccessor {
		readonly SpreadsheetControl control;
		/// <summary>
		/// Guard rejects a null control at construction, so SpreadsheetControl is non-null for the
		/// accessor's whole lifetime.
		/// </summary>
		public SpreadsheetControlAccessor(SpreadsheetControl control) {
			Guard.ArgumentNotNull(control, "control");
			this.control = control;
		}
		public SpreadsheetControl SpreadsheetControl { get { return control; } }
	}
}
