/*
 * Mirrors a mail-merge options object held as Source in WPF dependency properties: data source,
 * data member, field name format, merged view flag, active record index and last paragraph flag.
 * Setting any of them runs its coerce callback, which pushes the value into Source through
 * UpdateSourceProperty. On success, the callback adopts whatever Source then holds.
 * UpdateSourceProperties and UpdateOwnProperties copy all six values in bulk, one toward Source
 * and one back from it. CustomSeparators is not stored locally and is read straight from Source
 * each time.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditMailMergeOptions :
        DXRichEditOptionsBase<IxriVik.RichEditMailMergeOptions> {
        [Description("Provides access to the separators (decimal and group) used in a numeric format switch. This is a dependency property.")]
        public IxriVik.MailMergeCustomSeparators CustomSeparators { get { return Source == null ? null : Source.CustomSeparators; } }
        public DXRichEditMailMergeOptions() {
        }
        /// <summary>
        /// Empty, like the other change callbacks, because the write into Source already happened
        /// during coercion.
        /// </summary>
        void OnDataSourceChanged(object oldValue, object newValue) {
        }
        /// <summary>
        /// Any object is accepted, including null, which is also the default. If
        /// UpdateSourceProperty returns true, the property shows Source.DataSource. That may differ
        /// from the object that was assigned.
        /// </summary>
        object OnDataSourceCoerceValue(object value) {
            if(UpdateSourceProperty(() => { Source.DataSource = value; }))
                return Source.DataSource;
            return value;
        }
        [Description("Gets or sets the data source of a mail-merge document. This is a dependency property.")]
        public object DataSource {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }
        /// <summary>
        /// Registered as plain object, so WPF performs no type check on what is bound here.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource",
            typeof(object),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditMailMergeOptions)d).OnDataSourceChanged(e.OldValue, e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnDataSourceCoerceValue(v)));
        void OnDataMemberChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// The string passes through without a null check. Whether null survives depends on Source,
        /// because on success its stored value is read back.
        /// </summary>
        object OnDataMemberCoerceValue(string value) {
            if(UpdateSourceProperty(() => { Source.DataMember = value; }))
                return Source.DataMember;
            return value;
        }
        [Description("Gets or sets the member of a mail-merge document 's data source. This is a dependency property.")]
        public string DataMember {
            get { return (string)GetValue(DataMemberProperty); }
            set { SetValue(DataMemberProperty, value); }
        }
        /// <summary>
        /// Defaults to string.Empty rather than null, so an unset member reads as an empty string.
        /// </summary>
        public static readonly DependencyProperty DataMemberProperty =
            DependencyProperty.Register("DataMember",
            typeof(string),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditMailMergeOptions)d).OnDataMemberChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnDataMemberCoerceValue((string)v)));
        void OnFieldNameFormatStringChanged(string oldValue, string newValue) {
        }
        /// <summary>
        /// The string is handed to Source unchanged, with no check that it still contains a {0}
        /// placeholder.
        /// </summary>
        object OnFieldNameFormatStringCoerceValue(string value) {
            if(UpdateSourceProperty(() => { Source.FieldNameFormatString = value; }))
                return Source.FieldNameFormatString;
            return value;
        }
        [Description("Specifies the field format string. This is a dependency property."), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string FieldNameFormatString {
            get { return (string)GetValue(FieldNameFormatStringProperty); }
            set { SetValue(FieldNameFormatStringProperty, value); }
        }
        /// <summary>
        /// The default wraps the {0} composite format placeholder in guillemets. Formatting it with
        /// a field name of City therefore gives «City».
        /// </summary>
        public static readonly DependencyProperty FieldNameFormatStringProperty =
            DependencyProperty.Register("FieldNameFormatString",
            typeof(string),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata("«{0}»", (d, e) => ((DXRichEditMailMergeOptions)d).OnFieldNameFormatStringChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnFieldNameFormatStringCoerceValue((string)v)));
        void OnViewMergedDataChanged(bool oldValue, bool newValue) {
        }
        object OnViewMergedDataCoerceValue(bool value) {
            // Returns Source.ViewMergedData after a successful update, otherwise the bool as
            // requested.
            if(UpdateSourceProperty(() => { Source.ViewMergedData = value; }))
                return Source.ViewMergedData;
            return value;
        }
        [Description("Specifies whether to display field results or field codes in a mail-merge document. This is a dependency property.")]
        public bool ViewMergedData {
            get { return (bool)GetValue(ViewMergedDataProperty); }
            set { SetValue(ViewMergedDataProperty, value); }
        }
        public static readonly DependencyProperty ViewMergedDataProperty =
            DependencyProperty.Register("ViewMergedData",
            typeof(bool),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata((bool)false, (d, e) => ((DXRichEditMailMergeOptions)d).OnViewMergedDataChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnViewMergedDataCoerceValue((bool)v)));
        void OnActiveRecordChanged(int oldValue, int newValue) {
        }
        /// <summary>
        /// No range check happens here. For example, if 7 is requested and Source keeps 3, a true
        /// result makes the property read 3. On false, 7 stays.
        /// </summary>
        object OnActiveRecordCoerceValue(int value) {
            if(UpdateSourceProperty(() => { Source.ActiveRecord = value; }))
                return Source.ActiveRecord;
            return value;
        }
        [Description("Gets or sets the index of a data record displayed by fields in a mail-merge document. This is a dependency property."), Browsable(false)]
        public int ActiveRecord {
            get { return (int)GetValue(ActiveRecordProperty); }
            set { SetValue(ActiveRecordProperty, value); }
        }
        /// <summary>
        /// Defaults to 0, the first record index. It is hidden from property grids but stays
        /// settable and bindable.
        /// </summary>
        public static readonly DependencyProperty ActiveRecordProperty =
            DependencyProperty.Register("ActiveRecord",
            typeof(int),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata(0, (d, e) => ((DXRichEditMailMergeOptions)d).OnActiveRecordChanged((int)e.OldValue, (int)e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnActiveRecordCoerceValue((int)v)));
        void OnKeepLastParagraphChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same read-back rule for Source.KeepLastParagraph.
        /// </summary>
        object OnKeepLastParagraphCoerceValue(bool value) {
            if(UpdateSourceProperty(() => { Source.KeepLastParagraph = value; }))
                return Source.KeepLastParagraph;
            return value;
        }
        [Description("Specifies whether the last paragraph of the inserted document is kept in the resulting document. This is a dependency property.")]
        public bool KeepLastParagraph {
            get { return (bool)GetValue(KeepLastParagraphProperty); }
            set { SetValue(KeepLastParagraphProperty, value); }
        }
        public static readonly DependencyProperty KeepLastParagraphProperty =
            DependencyProperty.Register("KeepLastParagraph",
            typeof(bool),
            typeof(DXRichEditMailMergeOptions),
            new FrameworkPropertyMetadata((bool)false, (d, e) => ((DXRichEditMailMergeOptions)d).OnKeepLastParagraphChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditMailMergeOptions)d).OnKeepLastParagraphCoerceValue((bool)v)));
        /// <summary>
        /// Assigns DataSource before DataMember and ActiveRecord, inside one BeginUpdate and
        /// EndUpdate block on Source. Reordering these writes changes what state Source sees
        /// between them.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.DataSource = DataSource;
            Source.DataMember = DataMember;
            Source.FieldNameFormatString = FieldNameFormatString;
            Source.ViewMergedData = ViewMergedData;
            Source.ActiveRecord = ActiveRecord;
            Source.KeepLastParagraph = KeepLastParagraph;
            Source.EndUpdate();
        }
        /// <summary>
        /// Copies the six Source values back through SetPropertyValue. CustomSeparators is skipped
        /// because it has no dependency property to fill.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(DataSourceProperty, Source.DataSource);
            SetPropertyValue(DataMemberProperty, Source.DataMember);
            SetPropertyValue(FieldNameFormatStringProperty, Source.FieldNameFormatString);
            SetPropertyValue(ViewMergedDataProperty, Source.ViewMergedData);
            SetPropertyValue(ActiveRecordProperty, Source.ActiveRecord);
            SetPropertyValue(KeepLastParagraphProperty, Source.KeepLastParagraph);
        }
        /// <summary>
        /// Signature matches EventHandler. It discards sender and arguments and raises the base
        /// class's special property notification.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        /// <summary>
        /// Gives Freezable a new instance of this exact type to clone into, so the mail-merge
        /// properties carry over when copied.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditMailMergeOptions();
        }
    }
}
