/*
 * Holds two WPF option wrappers, one for outline grouping capabilities and one for sheet and
 * workbook protection capabilities, built on the same pattern. Each class mirrors the capability
 * properties of a wrapped XtraSpreadsheet options object (Source) as DocumentCapability dependency
 * properties. Setting a property goes through a static callback into an instance handler, which
 * passes an assignment to Source to UpdateSourceProperty. UpdateProperty copies one Source value
 * back by name, and UpdateAllProperties copies them all. UpdateSourceProperties writes to Source
 * only the values that differ from their defaults. Adding a capability means touching all five
 * places: the field, the CLR property, both callbacks and each of the three overrides.
 */
using System.Windows;
using System.ComponentModel;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet;

namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// Wraps the grouping options: group, ungroup, collapse, expand, settings, and collapse or
	/// expand on a protected sheet or a read-only control.
	/// </summary>
	public class SpreadsheetGroupBehaviorOptions : SpreadsheetOptionsBase<XtraSpreadsheet.SpreadsheetGroupBehaviorOptions> {
		#region Properties
		/// <summary>
		/// Every field registers DocumentCapability.Default as its default value, and its
		/// registered name equals the CLR property name and the Source property name used through
		/// nameof in UpdateProperty.
		/// </summary>
		public static readonly DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnGroupChanged));

		public static readonly DependencyProperty UngroupProperty = DependencyProperty.Register("Ungroup", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnUngroupChanged));

		public static readonly DependencyProperty CollapseProperty = DependencyProperty.Register("Collapse", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnCollapseChanged));

		public static readonly DependencyProperty ExpandProperty = DependencyProperty.Register("Expand", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnExpandChanged));

		public static readonly DependencyProperty ChangeSettingsProperty = DependencyProperty.Register("ChangeSettings", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnChangeSettingsChanged));

		/// <summary>
		/// The two CollapseExpand fields follow the same pattern and map one-to-one to Source
		/// properties of the same name.
		/// </summary>
		public static readonly DependencyProperty CollapseExpandOnProtectedSheetProperty = DependencyProperty.Register("CollapseExpandOnProtectedSheet", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnCollapseExpandOnProtectedSheetChanged));

		public static readonly DependencyProperty CollapseExpandOnReadOnlyControlProperty = DependencyProperty.Register("CollapseExpandOnReadOnlyControl", typeof(DocumentCapability), typeof(SpreadsheetGroupBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnCollapseExpandOnReadOnlyControlChanged));

		/// <summary>
		/// The CLR wrappers call SetValue, which sets a local value and so replaces a one-way
		/// binding. The overrides that sync from Source call SetCurrentValue instead.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can group data. This is a dependency property.")]
		public DocumentCapability Group {
			get { return (DocumentCapability)GetValue(GroupProperty); }
			set { SetValue(GroupProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can ungroup data. This is a dependency property.")]
		public DocumentCapability Ungroup {
			get { return (DocumentCapability)GetValue(UngroupProperty); }
			set { SetValue(UngroupProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can collapse groups. This is a dependency property.")]
		public DocumentCapability Collapse {
			get { return (DocumentCapability)GetValue(CollapseProperty); }
			set { SetValue(CollapseProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can expand groups. This is a dependency property.")]
		public DocumentCapability Expand {
			get { return (DocumentCapability)GetValue(ExpandProperty); }
			set { SetValue(ExpandProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can change group settings. This is a dependency property.")]
		public DocumentCapability ChangeSettings {
			get { return (DocumentCapability)GetValue(ChangeSettingsProperty); }
			set { SetValue(ChangeSettingsProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to collapse or expand groups located on a protected worksheet. This is a dependency property.")]
		public DocumentCapability CollapseExpandOnProtectedSheet {
			get { return (DocumentCapability)GetValue(CollapseExpandOnProtectedSheetProperty); }
			set { SetValue(CollapseExpandOnProtectedSheetProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether end-users can collapse or expand groups when the SpreadsheetControl's ReadOnly property is set to true. This is a dependency property.")]
		public DocumentCapability CollapseExpandOnReadOnlyControl {
			get { return (DocumentCapability)GetValue(CollapseExpandOnReadOnlyControlProperty); }
			set { SetValue(CollapseExpandOnReadOnlyControlProperty, value); }
		}
		#endregion

		#region Events
		/// <summary>
		/// WPF invokes each static callback only when the effective value changes. Registration
		/// ties the callback to this type, so casting d holds. The boxed NewValue is unboxed and
		/// forwarded to the matching instance handler.
		/// </summary>
		static void OnGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnGroupChanged((DocumentCapability)e.NewValue);
		}
		static void OnUngroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnUngroupChanged((DocumentCapability)e.NewValue);
		}
		static void OnCollapseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnCollapseChanged((DocumentCapability)e.NewValue);
		}
		static void OnExpandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnExpandChanged((DocumentCapability)e.NewValue);
		}
		static void OnChangeSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnChangeSettingsChanged((DocumentCapability)e.NewValue);
		}
		static void OnCollapseExpandOnProtectedSheetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnCollapseExpandOnProtectedSheetChanged((DocumentCapability)e.NewValue);
		}
		static void OnCollapseExpandOnReadOnlyControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetGroupBehaviorOptions)d).OnCollapseExpandOnReadOnlyControlChanged((DocumentCapability)e.NewValue);
		}

		/// <summary>
		/// Each handler captures the new value in a delegate and lets UpdateSourceProperty run the
		/// assignment to Source. Writing to Source directly here would bypass whatever that base
		/// method does around the write.
		/// </summary>
		void OnGroupChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Group = value);
		}
		void OnUngroupChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Ungroup = value);
		}
		void OnCollapseChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Collapse = value);
		}
		void OnExpandChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.Expand = value);
		}
		void OnChangeSettingsChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ChangeSettings = value);
		}
		void OnCollapseExpandOnProtectedSheetChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.CollapseExpandOnProtectedSheet = value);
		}
		void OnCollapseExpandOnReadOnlyControlChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.CollapseExpandOnReadOnlyControl = value);
		}
		#endregion

		#region SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetGroupBehaviorOptions>
		/// <summary>
		/// Values still equal to the default from GetDefaultValue are skipped, so Source keeps its
		/// own setting for them. For example, with only Expand and ChangeSettings changed from
		/// Default, exactly those two Source properties are assigned and the other five stay as
		/// Source had them.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if (Group != (DocumentCapability)GetDefaultValue(GroupProperty))
				Source.Group = Group;
			if (Ungroup != (DocumentCapability)GetDefaultValue(UngroupProperty))
				Source.Ungroup = Ungroup;
			if (Collapse != (DocumentCapability)GetDefaultValue(CollapseProperty))
				Source.Collapse = Collapse;
			if (Expand != (DocumentCapability)GetDefaultValue(ExpandProperty))
				Source.Expand = Expand;
			if (ChangeSettings != (DocumentCapability)GetDefaultValue(ChangeSettingsProperty))
				Source.ChangeSettings = ChangeSettings;
			if (CollapseExpandOnProtectedSheet != (DocumentCapability)GetDefaultValue(CollapseExpandOnProtectedSheetProperty))
				Source.CollapseExpandOnProtectedSheet = CollapseExpandOnProtectedSheet;
			if (CollapseExpandOnReadOnlyControl != (DocumentCapability)GetDefaultValue(CollapseExpandOnReadOnlyControlProperty))
				Source.CollapseExpandOnReadOnlyControl = CollapseExpandOnReadOnlyControl;
		}
		/// <summary>
		/// The chain compares the name against the wrapped type's property names, and any other
		/// name does nothing. SetCurrentValue leaves bindings in place and throws if the value is
		/// not a DocumentCapability.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.Group))
				SetCurrentValue(GroupProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.Ungroup))
				SetCurrentValue(UngroupProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.Collapse))
				SetCurrentValue(CollapseProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.Expand))
				SetCurrentValue(ExpandProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.ChangeSettings))
				SetCurrentValue(ChangeSettingsProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.CollapseExpandOnProtectedSheet))
				SetCurrentValue(CollapseExpandOnProtectedSheetProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetGroupBehaviorOptions.CollapseExpandOnReadOnlyControl))
				SetCurrentValue(CollapseExpandOnReadOnlyControlProperty, value);
		}
		/// <summary>
		/// Copies every wrapped value into the dependency properties with SetCurrentValue, so each
		/// assignment fires its change callback and writes the same value back through
		/// UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			// Each line dereferences Source, so Source must be assigned before this override runs.
			SetCurrentValue(GroupProperty, Source.Group);
			SetCurrentValue(UngroupProperty, Source.Ungroup);
			SetCurrentValue(CollapseProperty, Source.Collapse);
			SetCurrentValue(ExpandProperty, Source.Expand);
			SetCurrentValue(ChangeSettingsProperty, Source.ChangeSettings);
			SetCurrentValue(CollapseExpandOnProtectedSheetProperty, Source.CollapseExpandOnProtectedSheet);
			SetCurrentValue(CollapseExpandOnReadOnlyControlProperty, Source.CollapseExpandOnReadOnlyControl);
		}
		#endregion
	}
	/// <summary>
	/// Wraps the protection options: protect or unprotect a sheet, protect or unprotect a workbook,
	/// and allow users to edit ranges. Its structure matches the grouping wrapper above.
	/// </summary>
	public class SpreadsheetProtectionBehaviorOptions : SpreadsheetOptionsBase<XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions> {
		#region Properties
		/// <summary>
		/// Like the grouping fields, each registration defaults to DocumentCapability.Default and
		/// uses the exact CLR and Source property name, which UpdateProperty relies on for
		/// matching.
		/// </summary>
		public static readonly DependencyProperty ProtectSheetProperty = DependencyProperty.Register("ProtectSheet", typeof(DocumentCapability), typeof(SpreadsheetProtectionBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnProtectSheetChanged));

		public static readonly DependencyProperty UnprotectSheetProperty = DependencyProperty.Register("UnprotectSheet", typeof(DocumentCapability), typeof(SpreadsheetProtectionBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnUnprotectSheetChanged));

		public static readonly DependencyProperty ProtectWorkbookProperty = DependencyProperty.Register("ProtectWorkbook", typeof(DocumentCapability), typeof(SpreadsheetProtectionBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnProtectWorkbookChanged));

		public static readonly DependencyProperty UnprotectWorkbookProperty = DependencyProperty.Register("UnprotectWorkbook", typeof(DocumentCapability), typeof(SpreadsheetProtectionBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnUnprotectWorkbookChanged));

		public static readonly DependencyProperty AllowUsersToEditRangeProperty = DependencyProperty.Register("AllowUsersToEditRange", typeof(DocumentCapability), typeof(SpreadsheetProtectionBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnAllowUsersToEditRangeChanged));

		/// <summary>
		/// The getters unbox the stored value. The setters set a local value, and through the
		/// registered callback that value reaches Source.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to protect a worksheet. This is a dependency property.")]
		public DocumentCapability ProtectSheet {
			get { return (DocumentCapability)GetValue(ProtectSheetProperty); }
			set { SetValue(ProtectSheetProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to remove the worksheet protection. This is a dependency property.")]
		public DocumentCapability UnprotectSheet {
			get { return (DocumentCapability)GetValue(UnprotectSheetProperty); }
			set { SetValue(UnprotectSheetProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to protect a workbook. This is a dependency property.")]
		public DocumentCapability ProtectWorkbook {
			get { return (DocumentCapability)GetValue(ProtectWorkbookProperty); }
			set { SetValue(ProtectWorkbookProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to remove the workbook protection. This is a dependency property.")]
		public DocumentCapability UnprotectWorkbook {
			get { return (DocumentCapability)GetValue(UnprotectWorkbookProperty); }
			set { SetValue(UnprotectWorkbookProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets the document's capability to unlock ranges in a protected worksheet for editing by authenticated users. This is a dependency property.")]
		public DocumentCapability AllowUsersToEditRange {
			get { return (DocumentCapability)GetValue(AllowUsersToEditRangeProperty); }
			set { SetValue(AllowUsersToEditRangeProperty, value); }
		}
		#endregion

		#region Events
		/// <summary>
		/// These static callbacks cast d to this type and forward the unboxed new value. They run
		/// only on a real change of the effective value.
		/// </summary>
		static void OnProtectSheetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetProtectionBehaviorOptions)d).OnProtectSheetChanged((DocumentCapability)e.NewValue);
		}
		static void OnUnprotectSheetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetProtectionBehaviorOptions)d).OnUnprotectSheetChanged((DocumentCapability)e.NewValue);
		}
		static void OnProtectWorkbookChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetProtectionBehaviorOptions)d).OnProtectWorkbookChanged((DocumentCapability)e.NewValue);
		}
		static void OnUnprotectWorkbookChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetProtectionBehaviorOptions)d).OnUnprotectWorkbookChanged((DocumentCapability)e.NewValue);
		}
		static void OnAllowUsersToEditRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetProtectionBehaviorOptions)d).OnAllowUsersToEditRangeChanged((DocumentCapability)e.NewValue);
		}

		/// <summary>
		/// Each handler hands its Source assignment to UpdateSourceProperty as a delegate, the same
		/// way the grouping handlers do.
		/// </summary>
		void OnProtectSheetChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ProtectSheet = value);
		}
		void OnUnprotectSheetChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.UnprotectSheet = value);
		}
		void OnProtectWorkbookChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ProtectWorkbook = value);
		}
		void OnUnprotectWorkbookChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.UnprotectWorkbook = value);
		}
		void OnAllowUsersToEditRangeChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.AllowUsersToEditRange = value);
		}
		#endregion

		#region SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions>
		/// <summary>
		/// Only properties whose value differs from GetDefaultValue are copied to Source. For
		/// example, if ProtectWorkbook alone is changed from Default, Source.ProtectWorkbook is the
		/// only Source property assigned, and the other four keep what Source already had.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if (ProtectSheet != (DocumentCapability)GetDefaultValue(ProtectSheetProperty))
				Source.ProtectSheet = ProtectSheet;
			if (UnprotectSheet != (DocumentCapability)GetDefaultValue(UnprotectSheetProperty))
				Source.UnprotectSheet = UnprotectSheet;
			if (ProtectWorkbook != (DocumentCapability)GetDefaultValue(ProtectWorkbookProperty))
				Source.ProtectWorkbook = ProtectWorkbook;
			if (UnprotectWorkbook != (DocumentCapability)GetDefaultValue(UnprotectWorkbookProperty))
				Source.UnprotectWorkbook = UnprotectWorkbook;
			if (AllowUsersToEditRange != (DocumentCapability)GetDefaultValue(AllowUsersToEditRangeProperty))
				Source.AllowUsersToEditRange = AllowUsersToEditRange;
		}
		/// <summary>
		/// The five names come from the wrapped type through nameof, so a renamed Source property
		/// breaks the build instead of silently stopping the sync. Unmatched names are ignored.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if (propertyName == nameof(XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions.ProtectSheet))
				SetCurrentValue(ProtectSheetProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions.UnprotectSheet))
				SetCurrentValue(UnprotectSheetProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions.ProtectWorkbook))
				SetCurrentValue(ProtectWorkbookProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions.UnprotectWorkbook))
				SetCurrentValue(UnprotectWorkbookProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetProtectionBehaviorOptions.AllowUsersToEditRange))
				SetCurrentValue(AllowUsersToEditRangeProperty, value);
		}
		/// <summary>
		/// SetCurrentValue keeps any bindings on these properties while taking the Source values.
		/// Source has to be set before this runs, because every line reads from it.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(ProtectSheetProperty, Source.ProtectSheet);
			SetCurrentValue(UnprotectSheetProperty, Source.UnprotectSheet);
			SetCurrentValue(ProtectWorkbookProperty, Source.ProtectWorkbook);
			SetCurrentValue(UnprotectWorkbookProperty, Source.UnprotectWorkbook);
			SetCurrentValue(AllowUsersToEditRangeProperty, Source.AllowUsersToEditRange);
		}
		#endregion
	}
}
