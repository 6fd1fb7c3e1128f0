/*
 * Exposes the settings of the TxtDocumentImporterOptions held in Source as WPF dependency
 * properties, so text import options can be set and bound in markup. Values move both ways. A
 * change to a dependency property runs its callback, which passes a setter lambda for the matching
 * Source property to UpdateSourceProperty. UpdateProperty and UpdateAllProperties copy importer
 * values back with SetCurrentValue. UpdateSourceProperties writes only the properties that differ
 * from their registered defaults, so Source keeps its own values for options left at the default.
 * WorksheetName pairs with the importer's Worksheet, and the callback and all three update methods
 * map that pair explicitly.
 */
namespace DevExpress.Garsator.Spreadsheet {
	using System;
	using System.Windows;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using DevExpress.XtraSpreadsheet.Import;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Core.Serialization;
	using DevExpress.Garsator.Printing;
	/// <summary>
	/// Source, GetDefaultValue and UpdateSourceProperty are used here without being declared in
	/// this class, so they are members of SpreadsheetOptionsBase or its ancestors. The generic
	/// argument fixes Source's type, and every handler below writes to that type's properties.
	/// </summary>
	public class SpreadsheetTxtImportOptions : SpreadsheetOptionsBase<TxtDocumentImporterOptions> {
		/// <summary>
		/// Each registration pairs a default with a callback that casts the sender to this class
		/// and forwards the new value. WPF runs the callback only when the effective value changes,
		/// so assigning a property the value it already holds does not reach Source.
		/// </summary>
		public static readonly DependencyProperty AutoDetectEncodingProperty =
			DependencyProperty.Register(nameof(AutoDetectEncoding), typeof(bool), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: true, (d, e) => ((SpreadsheetTxtImportOptions)d).OnAutoDetectEncodingChanged((bool)e.NewValue)));
		public static readonly DependencyProperty AutoDetectDelimiterProperty =
			DependencyProperty.Register(nameof(AutoDetectDelimiter), typeof(bool), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: true, (d, e) => ((SpreadsheetTxtImportOptions)d).OnAutoDetectDelimiterChanged((bool)e.NewValue)));
		/// <summary>
		/// default(CsvImportCellIndexStrategy) is the enum value whose underlying number is zero;
		/// ValueTypeDetectMode uses the same kind of default.
		/// </summary>
		public static readonly DependencyProperty CellIndexOutOfRangeStrategyProperty =
			DependencyProperty.Register(nameof(CellIndexOutOfRangeStrategy), typeof(CsvImportCellIndexStrategy), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: default(CsvImportCellIndexStrategy), (d, e) => ((SpreadsheetTxtImportOptions)d).OnCellIndexOutOfRangeStrategyChanged((CsvImportCellIndexStrategy)e.NewValue)));
		/// <summary>
		/// The default is an integer cast to the enum rather than a named member.
		/// UpdateSourceProperties compares against it, so it writes Source.CellReferenceStyle only
		/// after another value has been set.
		/// </summary>
		public static readonly DependencyProperty CellReferenceStyleProperty =
			DependencyProperty.Register(nameof(CellReferenceStyle), typeof(CellReferenceStyle), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: (CellReferenceStyle)(-1), (d, e) => ((SpreadsheetTxtImportOptions)d).OnCellReferenceStyleChanged((CellReferenceStyle)e.NewValue)));
		public static readonly DependencyProperty ClearWorksheetBeforeImportProperty =
			DependencyProperty.Register(nameof(ClearWorksheetBeforeImport), typeof(bool), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: true, (d, e) => ((SpreadsheetTxtImportOptions)d).OnClearWorksheetBeforeImportChanged((bool)e.NewValue)));
		/// <summary>
		/// The default is the shared CultureInfo.InvariantCulture object itself, which matters for
		/// the comparison in UpdateSourceProperties.
		/// </summary>
		public static readonly DependencyProperty CultureProperty =
			DependencyProperty.Register(nameof(Culture), typeof(CultureInfo), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: CultureInfo.InvariantCulture, (d, e) => ((SpreadsheetTxtImportOptions)d).OnCultureChanged((CultureInfo)e.NewValue)));
		/// <summary>
		/// With '\0' as the default, UpdateSourceProperties writes Source.Delimiter only after a
		/// real character has been set.
		/// </summary>
		public static readonly DependencyProperty DelimiterProperty =
			DependencyProperty.Register(nameof(Delimiter), typeof(char), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: '\0', (d, e) => ((SpreadsheetTxtImportOptions)d).OnDelimiterChanged((char)e.NewValue)));
		/// <summary>
		/// Int32.MaxValue is the largest int, so this default imposes no smaller limit on the row
		/// count unless one is set.
		/// </summary>
		public static readonly DependencyProperty MaxRowCountToImportProperty =
			DependencyProperty.Register(nameof(MaxRowCountToImport), typeof(int), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: Int32.MaxValue, (d, e) => ((SpreadsheetTxtImportOptions)d).OnMaxRowCountToImportChanged((int)e.NewValue)));
		public static readonly DependencyProperty MaxRowCountToAutoDetectDelimiterProperty =
			DependencyProperty.Register(nameof(MaxRowCountToAutoDetectDelimiter), typeof(int), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: 10, (d, e) => ((SpreadsheetTxtImportOptions)d).OnMaxRowCountToAutoDetectDelimiterChanged((int)e.NewValue)));
		/// <summary>
		/// As with CellReferenceStyle, the default is an integer cast to NewlineType rather than a
		/// named member, and the same default comparison applies in UpdateSourceProperties.
		/// </summary>
		public static readonly DependencyProperty NewlineTypeProperty =
			DependencyProperty.Register(nameof(NewlineType), typeof(NewlineType), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: (NewlineType)(-2), (d, e) => ((SpreadsheetTxtImportOptions)d).OnNewlineTypeChanged((NewlineType)e.NewValue)));
		/// <summary>
		/// The default is read from TextDocumentImporterOptionsBase.DefaultStartCellToInsert, so
		/// this wrapper and the importer base share the value. Strings are compared by content in
		/// UpdateSourceProperties.
		/// </summary>
		public static readonly DependencyProperty StartCellToInsertProperty =
			DependencyProperty.Register(nameof(StartCellToInsert), typeof(string), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: TextDocumentImporterOptionsBase.DefaultStartCellToInsert, (d, e) => ((SpreadsheetTxtImportOptions)d).OnStartCellToInsertChanged((string)e.NewValue)));
		public static readonly DependencyProperty StartRowToImportProperty =
			DependencyProperty.Register(nameof(StartRowToImport), typeof(int), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: 0, (d, e) => ((SpreadsheetTxtImportOptions)d).OnStartRowToImportChanged((int)e.NewValue)));
		/// <summary>
		/// The default text qualifier is the double-quote character.
		/// </summary>
		public static readonly DependencyProperty TextQualifierProperty =
			DependencyProperty.Register(nameof(TextQualifier), typeof(char), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: '"', (d, e) => ((SpreadsheetTxtImportOptions)d).OnTextQualifierChanged((char)e.NewValue)));
		public static readonly DependencyProperty TrimBlanksProperty =
			DependencyProperty.Register(nameof(TrimBlanks), typeof(bool), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: false, (d, e) => ((SpreadsheetTxtImportOptions)d).OnTrimBlanksChanged((bool)e.NewValue)));
		public static readonly DependencyProperty ValueTypeDetectModeProperty =
			DependencyProperty.Register(nameof(ValueTypeDetectMode), typeof(CsvValueTypeDetectMode), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: default(CsvValueTypeDetectMode), (d, e) => ((SpreadsheetTxtImportOptions)d).OnValueTypeDetectModeChanged((CsvValueTypeDetectMode)e.NewValue)));
		/// <summary>
		/// The default is String.Empty, so UpdateSourceProperties writes Source.Worksheet only for
		/// a name that differs from it. A null value also differs and is written.
		/// </summary>
		public static readonly DependencyProperty WorksheetNameProperty =
			DependencyProperty.Register(nameof(WorksheetName), typeof(string), typeof(SpreadsheetTxtImportOptions),
				new FrameworkPropertyMetadata(defaultValue: String.Empty, (d, e) => ((SpreadsheetTxtImportOptions)d).OnWorksheetNameChanged((string)e.NewValue)));
		[DescriptionAttribute("Gets or sets whether the spreadsheet attempts to detect encoding of the text being imported. This is a dependency property.")]
		public bool AutoDetectEncoding {
			// The casts in these getters rely on each property being registered with exactly this
			// type, which WPF checks when values are set through SetValue or SetCurrentValue.
			get { return (bool)GetValue(AutoDetectEncodingProperty); }
			set { SetValue(AutoDetectEncodingProperty, value); }
		}
		[DescriptionAttribute("Gets or sets a value indicating whether to automatically detect a character separating values in the text file. This is a dependency property.")]
		public bool AutoDetectDelimiter {
			get { return (bool)GetValue(AutoDetectDelimiterProperty); }
			set { SetValue(AutoDetectDelimiterProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the action performed when the spreadsheet cannot assign imported data to a cell. This is a dependency property.")]
		public CsvImportCellIndexStrategy CellIndexOutOfRangeStrategy {
			get { return (CsvImportCellIndexStrategy)GetValue(CellIndexOutOfRangeStrategyProperty); }
			set { SetValue(CellIndexOutOfRangeStrategyProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the cell reference style used in a source document. This is a dependency property.")]
		public CellReferenceStyle CellReferenceStyle {
			get { return (CellReferenceStyle)GetValue(CellReferenceStyleProperty); }
			set { SetValue(CellReferenceStyleProperty, value); }
		}
		[DescriptionAttribute("Gets or sets whether to clear a worksheet before importing data. This is a dependency property.")]
		public bool ClearWorksheetBeforeImport {
			get { return (bool)GetValue(ClearWorksheetBeforeImportProperty); }
			set { SetValue(ClearWorksheetBeforeImportProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the culture information used to parse the data being imported. This is a dependency property.")]
		public CultureInfo Culture {
			get { return (CultureInfo)GetValue(CultureProperty); }
			set { SetValue(CultureProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the character that separates values in the text. This is a dependency property.")]
		public char Delimiter {
			get { return (char)GetValue(DelimiterProperty); }
			set { SetValue(DelimiterProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the maximum number of rows which will be filled with imported data in the resulting worksheet. This is a dependency property.")]
		public int MaxRowCountToImport {
			get { return (int)GetValue(MaxRowCountToImportProperty); }
			set { SetValue(MaxRowCountToImportProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the number of rows that should be analyzed to automatically detect the character separating values in the text file. This is a dependency property.")]
		public int MaxRowCountToAutoDetectDelimiter {
			get { return (int)GetValue(MaxRowCountToAutoDetectDelimiterProperty); }
			set { SetValue(MaxRowCountToAutoDetectDelimiterProperty, value); }
		}
		[DescriptionAttribute("Gets or sets a character sequence used to define a new line. This is a dependency property.")]
		public NewlineType NewlineType {
			get { return (NewlineType)GetValue(NewlineTypeProperty); }
			set { SetValue(NewlineTypeProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the upper left cell of the imported data range. This is a dependency property.")]
		public string StartCellToInsert {
			get { return (string)GetValue(StartCellToInsertProperty); }
			set { SetValue(StartCellToInsertProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the row index of imported data starting from which the data are placed in worksheet cells. This is a dependency property.")]
		public int StartRowToImport {
			get { return (int)GetValue(StartRowToImportProperty); }
			set { SetValue(StartRowToImportProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the character that encloses values in the source text. This is a dependency property.")]
		public char TextQualifier {
			get { return (char)GetValue(TextQualifierProperty); }
			set { SetValue(TextQualifierProperty, value); }
		}
		[DescriptionAttribute("Gets or sets whether to remove all leading and trailing white-space characters from each imported string value. This is a dependency property.")]
		public bool TrimBlanks {
			get { return (bool)GetValue(TrimBlanksProperty); }
			set { SetValue(TrimBlanksProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the level of complexity to which the type of imported value is recognized. This is a dependency property.")]
		public CsvValueTypeDetectMode ValueTypeDetectMode {
			get { return (CsvValueTypeDetectMode)GetValue(ValueTypeDetectModeProperty); }
			set { SetValue(ValueTypeDetectModeProperty, value); }
		}
		[DescriptionAttribute("Gets or sets a destination worksheet to which text data are imported. This is a dependency property.")]
		public string WorksheetName {
			get { return (string)GetValue(WorksheetNameProperty); }
			set { SetValue(WorksheetNameProperty, value); }
		}
		/// <summary>
		/// Each handler below runs from its property's change callback. It passes the Source
		/// assignment as a lambda instead of running it here, so whether and when the assignment
		/// runs is up to UpdateSourceProperty.
		/// </summary>
		void OnAutoDetectEncodingChanged(bool value) {
			UpdateSourceProperty(() => Source.AutoDetectEncoding = value);
		}
		void OnAutoDetectDelimiterChanged(bool value) {
			UpdateSourceProperty(() => Source.AutoDetectDelimiter = value);
		}
		void OnCellIndexOutOfRangeStrategyChanged(CsvImportCellIndexStrategy value) {
			UpdateSourceProperty(() => Source.CellIndexOutOfRangeStrategy = value);
		}
		void OnCellReferenceStyleChanged(CellReferenceStyle value) {
			UpdateSourceProperty(() => Source.CellReferenceStyle = value);
		}
		void OnClearWorksheetBeforeImportChanged(bool value) {
			UpdateSourceProperty(() => Source.ClearWorksheetBeforeImport = value);
		}
		void OnCultureChanged(CultureInfo value) {
			UpdateSourceProperty(() => Source.Culture = value);
		}
		void OnDelimiterChanged(char value) {
			UpdateSourceProperty(() => Source.Delimiter = value);
		}
		void OnMaxRowCountToImportChanged(int value) {
			UpdateSourceProperty(() => Source.MaxRowCountToImport = value);
		}
		void OnMaxRowCountToAutoDetectDelimiterChanged(int value) {
			UpdateSourceProperty(() => Source.MaxRowCountToAutoDetectDelimiter = value);
		}
		void OnNewlineTypeChanged(NewlineType value) {
			UpdateSourceProperty(() => Source.NewlineType = value);
		}
		void OnStartCellToInsertChanged(string value) {
			UpdateSourceProperty(() => Source.StartCellToInsert = value);
		}
		void OnStartRowToImportChanged(int value) {
			UpdateSourceProperty(() => Source.StartRowToImport = value);
		}
		void OnTextQualifierChanged(char value) {
			UpdateSourceProperty(() => Source.TextQualifier = value);
		}
		void OnTrimBlanksChanged(bool value) {
			UpdateSourceProperty(() => Source.TrimBlanks = value);
		}
		void OnValueTypeDetectModeChanged(CsvValueTypeDetectMode value) {
			UpdateSourceProperty(() => Source.ValueTypeDetectMode = value);
		}
		/// <summary>
		/// This handler's target name differs from its own: WorksheetName is written to
		/// Source.Worksheet.
		/// </summary>
		void OnWorksheetNameChanged(string value) {
			UpdateSourceProperty(() => Source.Worksheet = value);
		}
		/// <summary>
		/// Writes to Source only the properties whose current value differs from what
		/// GetDefaultValue returns, so options left at their defaults do not overwrite values
		/// already in Source. Setting a property explicitly to its default, for example
		/// AutoDetectEncoding = true, looks the same here as never setting it, and that property is
		/// skipped. Bools, chars, ints and enums compare by value, and strings by content.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(AutoDetectEncoding != (bool)GetDefaultValue(AutoDetectEncodingProperty))
				Source.AutoDetectEncoding = AutoDetectEncoding;
			if(AutoDetectDelimiter != (bool)GetDefaultValue(AutoDetectDelimiterProperty))
				Source.AutoDetectDelimiter = AutoDetectDelimiter;
			if(CellIndexOutOfRangeStrategy != (CsvImportCellIndexStrategy)GetDefaultValue(CellIndexOutOfRangeStrategyProperty))
				Source.CellIndexOutOfRangeStrategy = CellIndexOutOfRangeStrategy;
			if(CellReferenceStyle != (CellReferenceStyle)GetDefaultValue(CellReferenceStyleProperty))
				Source.CellReferenceStyle = CellReferenceStyle;
			if(ClearWorksheetBeforeImport != (bool)GetDefaultValue(ClearWorksheetBeforeImportProperty))
				Source.ClearWorksheetBeforeImport = ClearWorksheetBeforeImport;
			// CultureInfo defines no == or != operator, so this compares references. Any culture
			// object other than the InvariantCulture instance, even one created separately for the
			// invariant culture, counts as non-default and is written to Source.
			if(Culture != (CultureInfo)GetDefaultValue(CultureProperty))
				Source.Culture = Culture;
			// Example: a Delimiter of ',' differs from '\0', so Source.Delimiter becomes ','. A
			// Delimiter of '\0' leaves Source's own value in place.
			if(Delimiter != (char)GetDefaultValue(DelimiterProperty))
				Source.Delimiter = Delimiter;
			if(MaxRowCountToImport != (int)GetDefaultValue(MaxRowCountToImportProperty))
				Source.MaxRowCountToImport = MaxRowCountToImport;
			if(MaxRowCountToAutoDetectDelimiter != (int)GetDefaultValue(MaxRowCountToAutoDetectDelimiterProperty))
				Source.MaxRowCountToAutoDetectDelimiter = MaxRowCountToAutoDetectDelimiter;
			if(NewlineType != (NewlineType)GetDefaultValue(NewlineTypeProperty))
				Source.NewlineType = NewlineType;
			// String != compares content here, so a StartCellToInsert equal to the default text is
			// skipped even if it is a different string instance.
			if(StartCellToInsert != (string)GetDefaultValue(StartCellToInsertProperty))
				Source.StartCellToInsert = StartCellToInsert;
			if(StartRowToImport != (int)GetDefaultValue(StartRowToImportProperty))
				Source.StartRowToImport = StartRowToImport;
			if(TextQualifier != (char)GetDefaultValue(TextQualifierProperty))
				Source.TextQualifier = TextQualifier;
			if(TrimBlanks != (bool)GetDefaultValue(TrimBlanksProperty))
				Source.TrimBlanks = TrimBlanks;
			if(ValueTypeDetectMode != (CsvValueTypeDetectMode)GetDefaultValue(ValueTypeDetectModeProperty))
				Source.ValueTypeDetectMode = ValueTypeDetectMode;
			// This is the renamed pair again: WorksheetName is written to Source.Worksheet.
			if(WorksheetName != (string)GetDefaultValue(WorksheetNameProperty))
				Source.Worksheet = WorksheetName;
		}
		/// <summary>
		/// Applies one importer property change, identified by the importer's property name, to the
		/// matching dependency property. Names are matched by exact, case-sensitive string
		/// equality, and a name that matches no branch is ignored. The value is passed on as an
		/// object unchanged, so it must have the dependency property's type, or WPF throws an
		/// ArgumentException. SetCurrentValue changes the effective value without replacing a local
		/// binding.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			// Most branches compare against nameof the wrapper property, which works because those
			// names equal the importer's. The last branch uses the literal "Worksheet" because the
			// importer's name differs from WorksheetName, so nameof(WorksheetName) would never
			// match.
			if(propertyName == nameof(AutoDetectEncoding))
				SetCurrentValue(AutoDetectEncodingProperty, value);
			else if(propertyName == nameof(AutoDetectDelimiter))
				SetCurrentValue(AutoDetectDelimiterProperty, value);
			else if(propertyName == nameof(CellIndexOutOfRangeStrategy))
				SetCurrentValue(CellIndexOutOfRangeStrategyProperty, value);
			else if(propertyName == nameof(CellReferenceStyle))
				SetCurrentValue(CellReferenceStyleProperty, value);
			else if(propertyName == nameof(ClearWorksheetBeforeImport))
				SetCurrentValue(ClearWorksheetBeforeImportProperty, value);
			else if(propertyName == nameof(Culture))
				SetCurrentValue(CultureProperty, value);
			else if(propertyName == nameof(Delimiter))
				SetCurrentValue(DelimiterProperty, value);
			else if(propertyName == nameof(MaxRowCountToImport))
				SetCurrentValue(MaxRowCountToImportProperty, value);
			else if(propertyName == nameof(MaxRowCountToAutoDetectDelimiter))
				SetCurrentValue(MaxRowCountToAutoDetectDelimiterProperty, value);
			else if(propertyName == nameof(NewlineType))
				SetCurrentValue(NewlineTypeProperty, value);
			else if(propertyName == nameof(StartCellToInsert))
				SetCurrentValue(StartCellToInsertProperty, value);
			else if(propertyName == nameof(StartRowToImport))
				SetCurrentValue(StartRowToImportProperty, value);
			else if(propertyName == nameof(TextQualifier))
				SetCurrentValue(TextQualifierProperty, value);
			else if(propertyName == nameof(TrimBlanks))
				SetCurrentValue(TrimBlanksProperty, value);
			else if(propertyName == nameof(ValueTypeDetectMode))
				SetCurrentValue(ValueTypeDetectModeProperty, value);
			else if(propertyName == "Worksheet")
				SetCurrentValue(WorksheetNameProperty, value);
		}
		/// <summary>
		/// Copies every importer value into the dependency properties with SetCurrentValue,
		/// which keeps any binding on these properties. Each assignment
		/// that changes a value also raises its change callback, which routes the value back to
		/// Source through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			// A property whose Source value already equals its current value fires no callback, so
			// only values that actually differ are routed back through UpdateSourceProperty.
			SetCurrentValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
			SetCurrentValue(AutoDetectDelimiterProperty, Source.AutoDetectDelimiter);
			SetCurrentValue(CellIndexOutOfRangeStrategyProperty, Source.CellIndexOutOfRangeStrategy);
			SetCurrentValue(CellReferenceStyleProperty, Source.CellReferenceStyle);
			SetCurrentValue(ClearWorksheetBeforeImportProperty, Source.ClearWorksheetBeforeImport);
			SetCurrentValue(CultureProperty, Source.Culture);
			SetCurrentValue(DelimiterProperty, Source.Delimiter);
			SetCurrentValue(MaxRowCountToImportProperty, Source.MaxRowCountToImport);
			SetCurrentValue(MaxRowCountToAutoDetectDelimiterProperty, Source.MaxRowCountToAutoDetectDelimiter);
			SetCurrentValue(NewlineTypeProperty, Source.NewlineType);
			SetCurrentValue(StartCellToInsertProperty, Source.StartCellToInsert);
			SetCurrentValue(StartRowToImportProperty, Source.StartRowToImport);
			SetCurrentValue(TextQualifierProperty, Source.TextQualifier);
			SetCurrentValue(TrimBlanksProperty, Source.TrimBlanks);
			SetCurrentValue(ValueTypeDetectModeProperty, Source.ValueTypeDetectMode);
			// Source.Worksheet feeds WorksheetName, the one pair whose names differ.
			SetCurrentValue(WorksheetNameProperty, Source.Worksheet);
		}
	}
}
