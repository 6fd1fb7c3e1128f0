using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class PivotTableCalculatedItemSolveOrderControl : UserControl, System.Windows.Markup.IComponentConnector {
		internal ListBoxEdit lbCalculatedItems;
		private bool _contentLoaded;

		public PivotTableCalculatedItemSolveOrderControl(PivotTableCalculatedItemSolveOrderViewModel viewModel) {
			DataContext = viewModel;
			InitializeComponent();
		}
		#region InitializeComponent
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "5.0.5.0")]
		public void InitializeComponent()
		{
			if (_contentLoaded)
			{
				return;
			}
			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/DevExpress.Garsator.Spreadsheet.v20.1;component/forms/pivottablecalculateditemsolveordercontrol.xaml", System.UriKind.Relative);
			
			#line 1 "..\..\..\Forms\PivotTableCalculatedItemSolveOrderControl.xaml"
			System.Windows.Application.LoadComponent(this, resourceLocater);
			
			#line default
			#line hidden
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "5.0.5.0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
			this.lbCalculatedItems = ((DevExpress.Garsator.Editors.ListBoxEdit)(target));
			return;
			}
			this._contentLoaded = true;
		}
		#endregion
	}
}
