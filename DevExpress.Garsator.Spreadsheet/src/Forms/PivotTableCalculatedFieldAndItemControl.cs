using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class PivotTableCalculatedFieldAndItemControl : UserControl, System.Windows.Markup.IComponentConnector {
		private PivotTableCalculatedFieldViewModel viewModelField;
		private PivotTableCalculatedItemViewModel viewModelItem;
		internal SpreadsheetComboBoxEdit edtName;
		internal Button btnAdd;
		internal Button btnModify;
		internal TextEdit edtFormula;
		internal Button btnDelete;
		internal ListBoxEdit lbFields;
		internal ListBoxEdit lbItems;
		internal Button btnInsertField;
		internal Button btnInsertItem;
		private bool _contentLoaded;

		public PivotTableCalculatedFieldAndItemControl(PivotTableCalculatedFieldItemViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			viewModelField = viewModel as PivotTableCalculatedFieldViewModel;
			if (viewModelField != null) {
				SetBindingsCalculatedField();
				SubscribeEventCalculatedField();
			}
			else {
				viewModelItem = viewModel as PivotTableCalculatedItemViewModel;
				SetBindingsCalculatedItem();
				SubscribeEventsCalculatedItem();
			}
			viewModel.PivotTable.BeginTransaction(viewModel.ErrorHandler);
		}
		PivotTableCalculatedFieldItemViewModel GetViewModel() {
			if (viewModelField != null)
				return viewModelField;
			return viewModelItem;
		}
		void OnBtnInsertFieldClick(object sender, RoutedEventArgs e) {
			SetFormulaField();
			SetFocusOnEdtFormula();
		}
		void OnLbFieldsDoubleClick(object sender, MouseButtonEventArgs e) {
			Dispatcher.BeginInvoke(new Action(() => {
				btnInsertField.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			}), DispatcherPriority.Render);
		}
		void SetFieldBindings() {
			lbFields.ItemsSource = GetViewModel().FieldNameValues;
			Binding binding = new Binding();
			binding.Source = GetViewModel();
			binding.Path = new PropertyPath("FieldName");
			lbFields.SetBinding(BaseEdit.EditValueProperty, binding);
		}
		void SetFormulaField() {
			if (GetViewModel().Formula == "= 0" || GetViewModel().Formula == "= " || String.IsNullOrEmpty(GetViewModel().Formula))
				GetViewModel().Formula = "=";
			string fieldName = GetViewModel().FieldName;
			if (!ParserIdentifiers.IsValidIdentifier(fieldName))
				fieldName = "'" + fieldName + "'";
			GetViewModel().Formula += " " + fieldName;
		}
		void SetFocusOnEdtFormula() {
			edtFormula.Focus();
			edtFormula.CaretIndex = edtFormula.Text.Length;
		}
		void SetBindingsCalculatedField() {
			SetNameBindings();
			SetFieldBindings();
		}
		void SubscribeEventCalculatedField() {
			btnAdd.Click += OnCalculatedFieldBtnAddClick;
			btnModify.Click += OnCalculatedFieldBtnModifyClick;
			btnDelete.Click += OnCalculatedFieldBtnDeleteClick;
			btnInsertField.Click += OnBtnInsertFieldClick;
			edtName.EditValueChanging += OnCalculatedFieldEdtNameChanging;
			edtFormula.EditValueChanging += OnCalculatedFieldEdtFormulaChanging;
			lbFields.MouseDoubleClick += OnLbFieldsDoubleClick;
		}
		void OnCalculatedFieldBtnAddClick(object sender, RoutedEventArgs e) {
			PivotAddCalculatedFieldCommand command = new PivotAddCalculatedFieldCommand(viewModelField.PivotTable, viewModelField.NewFieldName, viewModelField.Formula, viewModelField.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelField.PivotTable.AddDataField(viewModelField.PivotTable.Fields.Count - 1, viewModelField.ErrorHandler);
				viewModelField.IsModifyVisible = true;
				viewModelField.IsModifyEnabled = false;
				viewModelField.IsDeleteEnabled = true;
				viewModelField.IsNewCalculatedFieldNeedsToAdd = false;
				UpdateCalculatedFieldsOnForm();
				viewModelField.CalculatedField = viewModelField.NewFieldName;
			}
		}
		void OnCalculatedFieldBtnModifyClick(object sender, RoutedEventArgs e) {
			PivotUpdateCalculatedFieldExpressionCommand command = new PivotUpdateCalculatedFieldExpressionCommand(viewModelField.PivotTable, viewModelField.FindFieldIndex(viewModelField.CalculatedField), viewModelField.Formula, viewModelField.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelField.IsModifyEnabled = false;
				viewModelField.IsCalculatedFieldNeedsToBeUpdated = false;
			}
		}
		void OnCalculatedFieldBtnDeleteClick(object sender, RoutedEventArgs e) {
			PivotRemoveCalculatedFieldCommand command = new PivotRemoveCalculatedFieldCommand(viewModelField.PivotTable.Cache, viewModelField.FindFieldIndex(viewModelField.CalculatedField), viewModelField.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelField.CalculatedField = String.Empty;
				viewModelField.NewFieldName = String.Empty;
				viewModelField.IsModifyVisible = false;
				viewModelField.IsDeleteEnabled = false;
				UpdateCalculatedFieldsOnForm();
			}
		}
		void OnCalculatedFieldEdtNameChanging(object sender, EditValueChangingEventArgs e) {
			string value = e.NewValue.ToString();
			if (IsCurrentNameEqualsWithCalculatedFields(value)) {
				edtFormula.EditValueChanging -= OnCalculatedFieldEdtFormulaChanging;
				viewModelField.CalculatedField = value;
				viewModelField.IsModifyVisible = true;
				viewModelField.IsDeleteEnabled = true;
				edtFormula.EditValueChanging += OnCalculatedFieldEdtFormulaChanging;
			}
			else {
				viewModelField.IsModifyVisible = false;
				viewModelField.IsDeleteEnabled = false;
				viewModelField.IsNewCalculatedFieldNeedsToAdd = true;
				viewModelField.NewFieldName = value;
			}
		}
		void OnCalculatedFieldEdtFormulaChanging(object sender, EditValueChangingEventArgs e) {
			if (viewModelField.IsModifyVisible) {
				viewModelField.IsModifyEnabled = true;
				viewModelField.IsCalculatedFieldNeedsToBeUpdated = true;
			}
		}
		bool IsCurrentNameEqualsWithCalculatedFields(string value) {
			foreach (string item in viewModelField.CalculatedFieldsValues)
				if (item == value)
					return true;
			return false;
		}
		void UpdateCalculatedFieldsOnForm() {
			viewModelField.CalculatedFieldsTable = viewModelField.GetCalculatedFields();
			edtName.ItemsSource = viewModelField.CalculatedFieldsValues;
			viewModelField.FieldTable = viewModelField.PopulateFieldTable();
			lbFields.ItemsSource = viewModelField.FieldNameValues;
		}
		void SetNameBindings() {
			edtName.ItemsSource = viewModelField.CalculatedFieldsValues;
			Binding binding = new Binding();
			binding.Source = viewModelField;
			binding.Path = new PropertyPath("CalculatedField");
			edtName.SetBinding(BaseEdit.EditValueProperty, binding);
		}
		void SetBindingsCalculatedItem() {
			SetFieldBindings();
			SetCalcualtedItemNameBindings();
			SetItemBindings();
			SetBtnInsertItemBinding();
		}
		void SubscribeEventsCalculatedItem() {
			btnAdd.Click += OnCalculatedItemBtnAddClick;
			btnModify.Click += OnCalculatedItemBtnModifyClick;
			btnDelete.Click += OnCalculatedItemBtnDeleteClick;
			btnInsertField.Click += OnBtnInsertFieldClick;
			btnInsertItem.Click += OnBtnInsertItemClick;
			edtName.EditValueChanging += OnCalculatedItemEdtNameChanging;
			edtFormula.EditValueChanging += OnCalculatedItemEdtFormulaChanging;
			lbFields.MouseDoubleClick += OnLbFieldsDoubleClick;
			lbItems.MouseDoubleClick += OnLbItemsDoubleClick;
			viewModelItem.PropertyChanged += OnPropertyChanged;
		}
		void OnCalculatedItemBtnAddClick(object sender, EventArgs e) {
			PivotAddCalculatedItemCommand command = new PivotAddCalculatedItemCommand(viewModelItem.PivotTable, viewModelItem.SelectedFieldIndex, viewModelItem.NewCalculatedItemName, viewModelItem.Formula, viewModelItem.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelItem.IsModifyVisible = true;
				viewModelItem.IsModifyEnabled = false;
				viewModelItem.IsDeleteEnabled = true;
				viewModelItem.IsNewCalculatedItemNeedsToAdd = false;
				UpdateCalculatedItemsOnForm();
				viewModelItem.CalculatedItem = viewModelItem.NewCalculatedItemName;
			}
		}
		void OnCalculatedItemBtnModifyClick(object sender, EventArgs e) {
			PivotUpdateCalculatedItemCommand command = new PivotUpdateCalculatedItemCommand(viewModelItem.PivotTable, viewModelItem.CalculatedItemsTable[viewModelItem.CalculatedItem], viewModelItem.Formula, viewModelItem.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelItem.IsModifyEnabled = false;
				viewModelItem.IsCalculatedItemNeedsToBeUpdated = false;
			}
		}
		void OnCalculatedItemBtnDeleteClick(object sender, EventArgs e) {
			PivotRemoveCalculatedItemCommand command = new PivotRemoveCalculatedItemCommand(viewModelItem.PivotTable.Cache, viewModelItem.CalculatedItemsTable[viewModelItem.CalculatedItem], viewModelItem.ErrorHandler);
			bool result = command.Execute();
			if (result) {
				viewModelItem.CalculatedItem = String.Empty;
				viewModelItem.NewCalculatedItemName = String.Empty;
				viewModelItem.IsModifyVisible = false;
				viewModelItem.IsDeleteEnabled = false;
				UpdateCalculatedItemsOnForm();
			}
		}
		void OnCalculatedItemEdtNameChanging(object sender, EditValueChangingEventArgs e) {
			string value = e.NewValue.ToString();
			if (IsCurrentNameEqualsWithCalculatedItems(value)) {
				edtFormula.EditValueChanging -= OnCalculatedItemEdtFormulaChanging;
				viewModelItem.CalculatedItem = value;
				viewModelItem.IsModifyVisible = true;
				viewModelItem.IsDeleteEnabled = true;
				edtFormula.EditValueChanging += OnCalculatedItemEdtFormulaChanging;
			}
			else {
				viewModelItem.IsModifyVisible = false;
				viewModelItem.IsDeleteEnabled = false;
				viewModelItem.IsNewCalculatedItemNeedsToAdd = true;
				viewModelItem.NewCalculatedItemName = value;
			}
		}
		void OnCalculatedItemEdtFormulaChanging(object sender, EditValueChangingEventArgs e) {
			if (viewModelItem.IsModifyVisible) {
				viewModelItem.IsModifyEnabled = true;
				viewModelItem.IsCalculatedItemNeedsToBeUpdated = true;
			}
		}
		void OnBtnInsertItemClick(object sender, EventArgs e) {
			SetFormulaItem();
			SetFocusOnEdtFormula();
		}
		void OnLbItemsDoubleClick(object sender, MouseButtonEventArgs e) {
			Dispatcher.BeginInvoke(new Action(() => {
				btnInsertItem.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
			}), DispatcherPriority.Render);
		}
		void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			if (e.PropertyName == "FieldName") {
				viewModelItem.Items = viewModelItem.PopulateItemsList(viewModelItem.Field);
				viewModelItem.ItemName = null;
				SetItemBindings();
			}
		}
		void SetFormulaItem() {
			if (viewModelItem.Formula == "= 0" || viewModelItem.Formula == "= " || String.IsNullOrEmpty(viewModelItem.Formula))
				viewModelItem.Formula = "=";
			string itemName = viewModelItem.ItemName;
			if (!ParserIdentifiers.IsValidIdentifier(itemName))
				itemName = "'" + itemName + "'";
			viewModelItem.Formula += " " + itemName;
		}
		bool IsCurrentNameEqualsWithCalculatedItems(string value) {
			foreach (string item in viewModelItem.CalculatedItems)
				if (item == value)
					return true;
			return false;
		}
		void UpdateCalculatedItemsOnForm() {
			viewModelItem.CalculatedItemsTable = viewModelItem.PopulateCalculatedItemsTable(viewModelItem.SelectedFieldIndex);
			SetCalcualtedItemNameBindings();
			viewModelItem.Items = viewModelItem.PopulateItemsList(viewModelItem.Field);
			SetItemBindings();
		}
		void SetCalcualtedItemNameBindings() {
			edtName.ItemsSource = viewModelItem.CalculatedItems;
			Binding binding = new Binding();
			binding.Source = viewModelItem;
			binding.Path = new PropertyPath("CalculatedItem");
			edtName.SetBinding(BaseEdit.EditValueProperty, binding);
		}
		void SetItemBindings() {
			lbItems.ItemsSource = viewModelItem.Items;
			Binding binding = new Binding();
			binding.Source = viewModelItem;
			binding.Path = new PropertyPath("ItemName");
			lbItems.SetBinding(BaseEdit.EditValueProperty, binding);
		}
		void SetBtnInsertItemBinding() {
			Binding binding = new Binding();
			binding.Source = viewModelItem;
			binding.Path = new PropertyPath("IsInsertItemEnabled");
			binding.Mode = BindingMode.OneWay;
			binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			btnInsertItem.SetBinding(UIElement.IsEnabledProperty, binding);
		}
		#region InitializeComponent
	   [System.Diagnostics.DebuggerNonUserCodeAttribute()]
	   [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "5.0.5.0")]
	   public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/DevExpress.Garsator.Spreadsheet.v20.1;component/forms/pivottablecalculatedfieldanditemcontrol.xaml", System.UriKind.Relative);
			
			#line 1 "..\..\..\Forms\PivotTableCalculatedFieldAndItemControl.xaml"
			System.Windows.Application.LoadComponent(this, resourceLocater);
			
			#line default
			#line hidden
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "5.0.5.0")]
		internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
			return System.Delegate.CreateDelegate(delegateType, this, handler);
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "5.0.5.0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId)
			{
			case 1:
			this.edtName = ((DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit)(target));
			return;
			case 2:
			this.btnAdd = ((System.Windows.Controls.Button)(target));
			return;
			case 3:
			this.btnModify = ((System.Windows.Controls.Button)(target));
			return;
			case 4:
			this.edtFormula = ((DevExpress.Garsator.Editors.TextEdit)(target));
			return;
			case 5:
			this.btnDelete = ((System.Windows.Controls.Button)(target));
			return;
			case 6:
			this.lbFields = ((DevExpress.Garsator.Editors.ListBoxEdit)(target));
			return;
			case 7:
			this.lbItems = ((DevExpress.Garsator.Editors.ListBoxEdit)(target));
			return;
			case 8:
			this.btnInsertField = ((System.Windows.Controls.Button)(target));
			return;
			case 9:
			this.btnInsertItem = ((System.Windows.Controls.Button)(target));
			return;
			}
			this._contentLoaded = true;
		}

		#endregion
	}
}
