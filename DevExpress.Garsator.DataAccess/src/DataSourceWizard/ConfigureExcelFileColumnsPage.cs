/*
 * View model for the wizard page where the user picks and edits the columns read from an Excel
 * file. Initialize must run before Schema, IsAllSelected or Preview are used. It keeps the raw
 * FieldInfo array and wraps each element in a FieldInfoViewModel that edits it in place and calls
 * back RaiseChanged. RaiseChanged refreshes the tri-state IsAllSelected and raises Changed.
 * Preview passes the raw, already edited array to the loader supplied at initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ConfigureExcelFileColumnsPage : WizardPageBase, IConfigureExcelFileColumnsPageView {
        readonly IPreviewDialogAccessor previewDialogAccessor;
        FieldInfo[] innerSchema;
        /// <summary>
        /// Held while SetAllSelected updates every field, so the per-field RaiseChanged calls skip
        /// the IsAllSelected notification while Changed still fires once per field.
        /// </summary>
        Locker locker = new Locker();
        Func<FieldInfo[], ColumnarData> loadPreviewData;

        public event EventHandler Changed;

        public override string Description {
            get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.DataSourceWizard_ConfigureExcelFileColumnsPage_Description); }
        }

        public virtual IEnumerable<FieldInfoViewModel> Schema { get; protected set; }

        /// <summary>
        /// Computed on each read from the fields rather than stored, so it always reflects the
        /// current selections.
        /// </summary>
        [BindableProperty]
        public virtual bool? IsAllSelected {
            get { return GetAllSelected(); }
            set { SetAllSelected(value); }
        }

        FieldInfo[] IConfigureExcelFileColumnsPageView.Schema {
            get { return innerSchema; }
        }

        public ConfigureExcelFileColumnsPage(IPreviewDialogAccessor previewDialogAccessor) {
            this.previewDialogAccessor = previewDialogAccessor;
        }

        void SetAllSelected(bool? newValue) {
            // A null (indeterminate) value from a three-state checkbox cannot be applied to the
            // fields, so it is ignored.
            if(!newValue.HasValue)
                return;
            locker.Lock();
            foreach(FieldInfoViewModel field in Schema)
                field.Selected = newValue.Value;
            locker.Unlock();
        }

        /// <summary>
        /// For example, selections true, true, false give null, and all true give true. An empty
        /// schema reports false.
        /// </summary>
        bool? GetAllSelected() {
            if(!Schema.Any())
                return false;
            bool? firstValue = Schema.First().Selected;
            if(Schema.All(x => x.Selected == firstValue))
                return firstValue;
            return null;
        }

        public void Preview() {
            // Preview rows are loaded at click time from the current schema, so edits to names,
            // types and selections show up in the preview.
            previewDialogAccessor.DoWithService(dialog => dialog.ShowDialog(MessageButton.OK, DataAccessUILocalizer.GetString(DataAccessUIStringId.ConfigureExcelFileColumnsPage_PreviewDataTitle), new ResultTable(string.Empty, loadPreviewData(innerSchema))));
        }

        protected void RaiseChanged() {
            // Skipped while SetAllSelected holds the locker, because that setter already reports
            // the change.
            locker.DoLockedActionIfNotLocked(() => RaisePropertyChanged("IsAllSelected"));
            Changed.Do(x => x(this, EventArgs.Empty));
        }

        void IConfigureExcelFileColumnsPageView.Initialize(FieldInfo[] schema, Func<FieldInfo[], ColumnarData> loadPreviewData) {
            innerSchema = schema;
            Schema = schema.Select(x => FieldInfoViewModel.Create(x, RaiseChanged)).ToList();
            this.loadPreviewData = loadPreviewData;
        }
    }
}
