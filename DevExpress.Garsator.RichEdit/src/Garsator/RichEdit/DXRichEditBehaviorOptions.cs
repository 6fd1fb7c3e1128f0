/*
 * Exposes the rich-edit behavior settings as WPF dependency properties and keeps them in step with
 * a wrapped RichEditBehaviorOptions instance reached through Source. Setting one of the 30
 * mirrored properties runs its coerce callback, which writes the value into Source and, when
 * UpdateSourceProperty reports true, adopts whatever Source then holds. For each
 * DocumentCapability property, the change callback then recomputes a read-only bool companion
 * whose name ends in Allowed. UpdateSourceProperties pushes every mirrored value into Source in
 * one batch, and UpdateOwnProperties copies them back the other way. KeepStreamInDocumentSource
 * and ShowPageNumberToolTip exist only on this object: they have no callbacks, take part in
 * neither sync method, and Reset restores them explicitly.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit
{
	/// <summary>
	/// The type argument fixes Source as a RichEditBehaviorOptions, so every Source member accessed
	/// below belongs to that class. The 17 DocumentCapability properties each have a read-only
	/// companion, while the enum, float, string, reference and plain bool settings have none.
	/// </summary>
	public class DXRichEditBehaviorOptions : DXRichEditOptionsBase<DevExpress.IxriVik.RichEditBehaviorOptions>
	{
		/// <summary>
		/// Plain registration with no change or coerce callback, so a value set here never reaches
		/// Source through this class. Its default is false.
		/// </summary>
		public static readonly DependencyProperty KeepStreamInDocumentSourceProperty = DependencyProperty.Register("KeepStreamInDocumentSource", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Local-only like KeepStreamInDocumentSource, with a default of true. Reset returns it to
		/// true.
		/// </summary>
		public static readonly DependencyProperty ShowPageNumberToolTipProperty = DependencyProperty.Register("ShowPageNumberToolTip", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Template for every DocumentCapability property below: the default is
		/// DocumentCapability.Default, the coerce lambda forwards to the instance's coerce method,
		/// and the change lambda refreshes the Allowed companion. WPF coerces before it reports a
		/// change, so the changed callback sees the value that coercion produced. The casts from
		/// object match the registered type.
		/// </summary>
		public static readonly DependencyProperty RightToLeftTextDirectionProperty = DependencyProperty.Register("RightToLeftTextDirection", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnRightToLeftTextDirectionChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnRightToLeftTextDirectionCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// Same pattern as RightToLeftTextDirection. Its companion is
		/// EastAsianTextAlignmentAllowed.
		/// </summary>
		public static readonly DependencyProperty EastAsianTextAlignmentProperty = DependencyProperty.Register("EastAsianTextAlignment", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnEastAsianTextAlignmentChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnEastAsianTextAlignmentCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// Drag and Drop are registered as separate capabilities with separate companions, so one
		/// can be allowed while the other is not.
		/// </summary>
		public static readonly DependencyProperty DragProperty = DependencyProperty.Register("Drag", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnDragChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnDragCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty DropProperty = DependencyProperty.Register("Drop", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnDropChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnDropCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// Copy, Cut and Paste are independent capabilities. Changing one recomputes only its own
		/// companion.
		/// </summary>
		public static readonly DependencyProperty CopyProperty = DependencyProperty.Register("Copy", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnCopyChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnCopyCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty PrintingProperty = DependencyProperty.Register("Printing", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnPrintingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPrintingCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// SaveAs and Save are separate properties, each with its own companion flag and its own
		/// write into Source.
		/// </summary>
		public static readonly DependencyProperty SaveAsProperty = DependencyProperty.Register("SaveAs", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnSaveAsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnSaveAsCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty SaveProperty = DependencyProperty.Register("Save", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnSaveChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnSaveCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// Zooming only governs ZoomingAllowed. The zoom limits are the separate MinZoomFactor and
		/// MaxZoomFactor properties, which no Allowed flag reads.
		/// </summary>
		public static readonly DependencyProperty ZoomingProperty = DependencyProperty.Register("Zooming", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnZoomingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnZoomingCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty ShowPopupMenuProperty = DependencyProperty.Register("ShowPopupMenu", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnShowPopupMenuChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnShowPopupMenuCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty OfficeScrollingProperty = DependencyProperty.Register("OfficeScrolling", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnOfficeScrollingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnOfficeScrollingCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty TouchProperty = DependencyProperty.Register("Touch", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnTouchChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnTouchCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// default(PageBreakInsertMode) is the enum's zero value. This setting has a coerce step
		/// that writes to Source but no Allowed companion, and its change callback does nothing.
		/// </summary>
		public static readonly DependencyProperty PageBreakInsertModeProperty = DependencyProperty.Register("PageBreakInsertMode", typeof(PageBreakInsertMode), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(default(PageBreakInsertMode),
				(d, e) => ((DXRichEditBehaviorOptions)d).OnPageBreakInsertModeChanged((PageBreakInsertMode)e.OldValue, (PageBreakInsertMode)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPageBreakInsertModeCoerceValue((PageBreakInsertMode)v)));

		/// <summary>
		/// The default is 0.09f. Neither coerce method compares the minimum with MaxZoomFactor, so
		/// the value stored is whatever Source holds after the assignment, or the value as given.
		/// </summary>
		public static readonly DependencyProperty MinZoomFactorProperty = DependencyProperty.Register("MinZoomFactor", typeof(float), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(0.09f,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnMinZoomFactorChanged((float)e.OldValue, (float)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnMinZoomFactorCoerceValue((float)v)));

		/// <summary>
		/// The default is float.PositiveInfinity, so the default zoom range has no finite upper
		/// bound until a value is set. DefaultMaxZoomFactor reads this metadata default back.
		/// </summary>
		public static readonly DependencyProperty MaxZoomFactorProperty = DependencyProperty.Register("MaxZoomFactor", typeof(float), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(float.PositiveInfinity,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnMaxZoomFactorChanged((float)e.OldValue, (float)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnMaxZoomFactorCoerceValue((float)v)));

		public static readonly DependencyProperty PasteProperty = DependencyProperty.Register("Paste", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnPasteChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty CutProperty = DependencyProperty.Register("Cut", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnCutChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnCutCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty CreateNewProperty = DependencyProperty.Register("CreateNew", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnCreateNewChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnCreateNewCoerceValue((DocumentCapability)v)));

		public static readonly DependencyProperty OpenProperty = DependencyProperty.Register("Open", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnOpenChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnOpenCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// The default is the enum's zero value. Like PageBreakInsertMode, this setting is mirrored
		/// into Source but drives no companion flag.
		/// </summary>
		public static readonly DependencyProperty PasteLineBreakSubstitutionProperty = DependencyProperty.Register("PasteLineBreakSubstitution", typeof(LineBreakSubstitute), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(default(LineBreakSubstitute),
				(d, e) => ((DXRichEditBehaviorOptions)d).OnPasteLineBreakSubstitutionChanged((LineBreakSubstitute)e.OldValue, (LineBreakSubstitute)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteLineBreakSubstitutionCoerceValue((LineBreakSubstitute)v)));

		/// <summary>
		/// Last of the DocumentCapability registrations. Its companion EncryptAllowed is declared
		/// after all other companions.
		/// </summary>
		public static readonly DependencyProperty EncryptProperty = DependencyProperty.Register("Encrypt", typeof(DocumentCapability), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnEncryptChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnEncryptCoerceValue((DocumentCapability)v)));

		/// <summary>
		/// The bool settings from here on follow the same coerce-to-Source pattern without an
		/// Allowed companion. This one defaults to false, and the remaining bool settings default
		/// to true.
		/// </summary>
		public static readonly DependencyProperty PasteSingleCellAsTextProperty = DependencyProperty.Register("PasteSingleCellAsText", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnPasteSingleCellAsTextChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnPasteSingleCellAsTextCoerceValue((bool)v)));

		public static readonly DependencyProperty DocumentPropertiesAutoUpdateProperty = DependencyProperty.Register("DocumentPropertiesAutoUpdate", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnDocumentPropertiesAutoUpdateChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnDocumentPropertiesAutoUpdateCoerceValue((bool)v)));

		/// <summary>
		/// A reference type, so default(RichEditBaseValueSource) is null. Unless a value is set,
		/// UpdateSourceProperties writes that null into Source.FontSource.
		/// </summary>
		public static readonly DependencyProperty FontSourceProperty = DependencyProperty.Register("FontSource", typeof(RichEditBaseValueSource), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(default(RichEditBaseValueSource),
				(d, e) => ((DXRichEditBehaviorOptions)d).OnFontSourceChanged((RichEditBaseValueSource)e.OldValue, (RichEditBaseValueSource)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnFontSourceCoerceValue((RichEditBaseValueSource)v)));

		/// <summary>
		/// Also a reference type with a null default. The coerce step forwards whatever reference
		/// is given, including null.
		/// </summary>
		public static readonly DependencyProperty ForeColorSourceProperty = DependencyProperty.Register("ForeColorSource", typeof(RichEditBaseValueSource), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(default(RichEditBaseValueSource),
				(d, e) => ((DXRichEditBehaviorOptions)d).OnForeColorSourceChanged((RichEditBaseValueSource)e.OldValue, (RichEditBaseValueSource)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnForeColorSourceCoerceValue((RichEditBaseValueSource)v)));

		/// <summary>
		/// The default is a single tab character. The coerce step passes any string, null or empty
		/// included, straight to Source.TabMarker.
		/// </summary>
		public static readonly DependencyProperty TabMarkerProperty = DependencyProperty.Register("TabMarker", typeof(string), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata("\t",
				(d, e) => ((DXRichEditBehaviorOptions)d).OnTabMarkerChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnTabMarkerCoerceValue((string)v)));

		public static readonly DependencyProperty UseFontSubstitutionProperty = DependencyProperty.Register("UseFontSubstitution", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnUseFontSubstitutionChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnUseFontSubstitutionCoerceValue((bool)v)));

		public static readonly DependencyProperty UseThemeFontsProperty = DependencyProperty.Register("UseThemeFonts", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnUseThemeFontsChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnUseThemeFontsCoerceValue((bool)v)));

		/// <summary>
		/// Despite its name, this is an ordinary settable bool that is mirrored into Source. It is
		/// not one of the read-only companions computed by IsAllowed.
		/// </summary>
		public static readonly DependencyProperty OvertypeAllowedProperty = DependencyProperty.Register("OvertypeAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnOvertypeAllowedChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnOvertypeAllowedCoerceValue((bool)v)));

		public static readonly DependencyProperty KeepTextHighlightingOnClearFormattingProperty = DependencyProperty.Register("KeepTextHighlightingOnClearFormatting", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(true,
				(d, e) => ((DXRichEditBehaviorOptions)d).OnKeepTextHighlightingOnClearFormattingChanged((bool)e.OldValue, (bool)e.NewValue),
				(d, v) => ((DXRichEditBehaviorOptions)d).OnKeepTextHighlightingOnClearFormattingCoerceValue((bool)v)));

		/// <summary>
		/// Static field initializers run in textual order, so RightToLeftTextDirectionProperty is
		/// already registered when GetDefaultValue reads it here. Declaring these keys above the
		/// capability registrations would pass a still-null property. The default becomes
		/// IsAllowed(DocumentCapability.Default), which is true.
		/// </summary>
		private static readonly DependencyPropertyKey RightToLeftTextDirectionAllowedPropertyKey = DependencyProperty.RegisterReadOnly("RightToLeftTextDirectionAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(RightToLeftTextDirectionProperty))));

		/// <summary>
		/// The public handle allows reading and binding only. Writes need the private key, and only
		/// the private setter of RightToLeftTextDirectionAllowed uses it.
		/// </summary>
		public static readonly DependencyProperty RightToLeftTextDirectionAllowedProperty = RightToLeftTextDirectionAllowedPropertyKey.DependencyProperty;

		/// <summary>
		/// Same ordering dependency: EastAsianTextAlignmentProperty must be initialized before this
		/// line runs.
		/// </summary>
		private static readonly DependencyPropertyKey EastAsianTextAlignmentAllowedPropertyKey = DependencyProperty.RegisterReadOnly("EastAsianTextAlignmentAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EastAsianTextAlignmentProperty))));

		public static readonly DependencyProperty EastAsianTextAlignmentAllowedProperty = EastAsianTextAlignmentAllowedPropertyKey.DependencyProperty;

		/// <summary>
		/// Every capability's registered default is DocumentCapability.Default, so this companion,
		/// like every other one, starts as true.
		/// </summary>
		private static readonly DependencyPropertyKey DragAllowedPropertyKey = DependencyProperty.RegisterReadOnly("DragAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(DragProperty))));

		public static readonly DependencyProperty DragAllowedProperty = DragAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey DropAllowedPropertyKey = DependencyProperty.RegisterReadOnly("DropAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(DropProperty))));

		public static readonly DependencyProperty DropAllowedProperty = DropAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey CopyAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CopyAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CopyProperty))));

		public static readonly DependencyProperty CopyAllowedProperty = CopyAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey PrintingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("PrintingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(PrintingProperty))));

		public static readonly DependencyProperty PrintingAllowedProperty = PrintingAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey SaveAsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("SaveAsAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SaveAsProperty))));

		public static readonly DependencyProperty SaveAsAllowedProperty = SaveAsAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey SaveAllowedPropertyKey = DependencyProperty.RegisterReadOnly("SaveAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SaveProperty))));

		public static readonly DependencyProperty SaveAllowedProperty = SaveAllowedPropertyKey.DependencyProperty;

		/// <summary>
		/// Computed once during type initialization from ZoomingProperty's metadata. It stays at
		/// this default on an instance until its Zooming value actually changes.
		/// </summary>
		private static readonly DependencyPropertyKey ZoomingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ZoomingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ZoomingProperty))));

		public static readonly DependencyProperty ZoomingAllowedProperty = ZoomingAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey ShowPopupMenuAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ShowPopupMenuAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ShowPopupMenuProperty))));

		public static readonly DependencyProperty ShowPopupMenuAllowedProperty = ShowPopupMenuAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey OfficeScrollingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("OfficeScrollingAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(OfficeScrollingProperty))));

		public static readonly DependencyProperty OfficeScrollingAllowedProperty = OfficeScrollingAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey TouchAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TouchAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TouchProperty))));

		public static readonly DependencyProperty TouchAllowedProperty = TouchAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey PasteAllowedPropertyKey = DependencyProperty.RegisterReadOnly("PasteAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(PasteProperty))));

		public static readonly DependencyProperty PasteAllowedProperty = PasteAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey CutAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CutAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CutProperty))));

		public static readonly DependencyProperty CutAllowedProperty = CutAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey CreateNewAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CreateNewAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CreateNewProperty))));

		public static readonly DependencyProperty CreateNewAllowedProperty = CreateNewAllowedPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey OpenAllowedPropertyKey = DependencyProperty.RegisterReadOnly("OpenAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(OpenProperty))));

		public static readonly DependencyProperty OpenAllowedProperty = OpenAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// The last companion key. It reads EncryptProperty, which is registered above, so the
		/// textual-order rule still holds.
		/// </summary>
		private static readonly DependencyPropertyKey EncryptAllowedPropertyKey = DependencyProperty.RegisterReadOnly("EncryptAllowed", typeof(bool), typeof(DXRichEditBehaviorOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EncryptProperty))));

		/// <summary>
		/// The only public way to read EncryptAllowed for bindings. The value itself is written
		/// through EncryptAllowedPropertyKey.
		/// </summary>
		public static readonly DependencyProperty EncryptAllowedProperty = EncryptAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Returns the registered metadata default (0.09f), not the instance's current
		/// MinZoomFactor. Because it is derived, it is hidden from property grids and designer
		/// serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float DefaultMinZoomFactor { get { return GetDefaultValue<float>(MinZoomFactorProperty); } }

		/// <summary>
		/// Returns float.PositiveInfinity from the metadata, whatever MaxZoomFactor is currently
		/// set to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float DefaultMaxZoomFactor { get { return GetDefaultValue<float>(MaxZoomFactorProperty); } }

		/// <summary>
		/// Goes through GetValue and SetValue, so values set by bindings or styles, which bypass
		/// this wrapper, are what it returns.
		/// </summary>
		[Description("Specifies whether to retain the reference to the stream from which the document is loaded as the RichEditControl.DocumentSource property value. This is a dependency property.")]
		public bool KeepStreamInDocumentSource { get { return (bool)GetValue(KeepStreamInDocumentSourceProperty); } set { SetValue(KeepStreamInDocumentSourceProperty, value); } }

		[Description("Gets or sets a value indicating whether to display the Page Number popup window that appears while scrolling a document in the RichEditControl. This is a dependency property.")]
		public bool ShowPageNumberToolTip { get { return (bool)GetValue(ShowPageNumberToolTipProperty); } set { SetValue(ShowPageNumberToolTipProperty, value); } }
		/// <summary>
		/// Calls base.Reset first, then explicitly restores the two local-only properties:
		/// KeepStreamInDocumentSource to false and ShowPageNumberToolTip to true.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ResetProperty(KeepStreamInDocumentSourceProperty);
			ResetProperty(ShowPageNumberToolTipProperty);
		}
		/// <summary>
		/// Returns true for Default and Enabled and false for any other capability value. For
		/// example, Copy set to Enabled gives CopyAllowed true, and any third value gives false. It
		/// is static because the companion key initializers call it during type initialization,
		/// before any instance exists.
		/// </summary>
		static bool IsAllowed(DocumentCapability option) {
			return option == DocumentCapability.Default || option == DocumentCapability.Enabled;
		}
		/// <summary>
		/// Empty, so every property starts from its registered metadata default. CreateInstanceCore
		/// calls this constructor.
		/// </summary>
		public DXRichEditBehaviorOptions() {
		}
		/// <summary>
		/// WPF calls this only when the effective value actually changes, and after coercion, so
		/// the companion always matches the stored value. Moving from Default to Enabled leaves
		/// RightToLeftTextDirectionAllowed true, while moving to any other value sets it false.
		/// </summary>
		void OnRightToLeftTextDirectionChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			RightToLeftTextDirectionAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Assigns the incoming value to Source inside UpdateSourceProperty. When that returns
		/// true, the stored value becomes what Source reports afterward, so if Source alters the
		/// assignment the dependency property follows Source. When it returns false, the value is
		/// kept as given.
		/// </summary>
		object OnRightToLeftTextDirectionCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.RightToLeftTextDirection = value))
				return Source.RightToLeftTextDirection;
			return value;
		}
		[Description("Specifies whether the right-to-left text direction is permitted.")]
		public DocumentCapability RightToLeftTextDirection { get { return (DocumentCapability)GetValue(RightToLeftTextDirectionProperty); } set { SetValue(RightToLeftTextDirectionProperty, value); } }
		/// <summary>
		/// Updates only EastAsianTextAlignmentAllowed. No other companion depends on this
		/// capability.
		/// </summary>
		void OnEastAsianTextAlignmentChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			EastAsianTextAlignmentAllowed = IsAllowed(newValue);
		}
		object OnEastAsianTextAlignmentCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.EastAsianTextAlignment = value))
				return Source.EastAsianTextAlignment;
			return value;
		}
		[Description("Specifies whether the Distribute and Thai Distribute alignment operations are permitted.")]
		public DocumentCapability EastAsianTextAlignment { get { return (DocumentCapability)GetValue(EastAsianTextAlignmentProperty); } set { SetValue(EastAsianTextAlignmentProperty, value); } }
		/// <summary>
		/// Touches only DragAllowed. OnDropChanged updates DropAllowed on its own.
		/// </summary>
		void OnDragChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			DragAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// WPF also invokes coerce callbacks when the property is re-coerced, not only on explicit
		/// sets, so each re-coercion assigns Source.Drag again.
		/// </summary>
		object OnDragCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Drag = value))
				return Source.Drag;
			return value;
		}
		[Description("Gets or sets whether the Drag operation is permitted. This is a dependency property.")]
		public DocumentCapability Drag { get { return (DocumentCapability)GetValue(DragProperty); } set { SetValue(DragProperty, value); } }
		void OnDropChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			DropAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// For example, setting Drop to Enabled assigns Source.Drop = Enabled. If
		/// UpdateSourceProperty returns true, the stored value is Source.Drop read back, and
		/// OnDropChanged then sets DropAllowed to true.
		/// </summary>
		object OnDropCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Drop = value))
				return Source.Drop;
			return value;
		}
		[Description("Gets or sets whether the Drop operation is permitted. This is a dependency property.")]
		public DocumentCapability Drop { get { return (DocumentCapability)GetValue(DropProperty); } set { SetValue(DropProperty, value); } }
		/// <summary>
		/// Setting Copy to the value it already has raises no change, so CopyAllowed is not
		/// recomputed. It is already consistent in that case.
		/// </summary>
		void OnCopyChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CopyAllowed = IsAllowed(newValue);
		}
		object OnCopyCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Copy = value))
				return Source.Copy;
			return value;
		}
		[Description("Gets or sets whether the Copy operation is permitted. This is a dependency property.")]
		public DocumentCapability Copy { get { return (DocumentCapability)GetValue(CopyProperty); } set { SetValue(CopyProperty, value); } }
		/// <summary>
		/// PrintingAllowed mirrors only this capability through IsAllowed.
		/// </summary>
		void OnPrintingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			PrintingAllowed = IsAllowed(newValue);
		}
		object OnPrintingCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Printing = value))
				return Source.Printing;
			return value;
		}
		[Description("Gets or sets whether printing operations are permitted. This is a dependency property.")]
		public DocumentCapability Printing { get { return (DocumentCapability)GetValue(PrintingProperty); } set { SetValue(PrintingProperty, value); } }
		/// <summary>
		/// Recomputes SaveAsAllowed only. SaveAllowed is left as it was.
		/// </summary>
		void OnSaveAsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SaveAsAllowed = IsAllowed(newValue);
		}
		object OnSaveAsCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.SaveAs = value))
				return Source.SaveAs;
			return value;
		}
		[Description("Gets or sets whether the Save Document As... operation is permitted. This is a dependency property.")]
		public DocumentCapability SaveAs { get { return (DocumentCapability)GetValue(SaveAsProperty); } set { SetValue(SaveAsProperty, value); } }
		/// <summary>
		/// Save and SaveAs are evaluated separately, so turning one off does not change the other's
		/// companion.
		/// </summary>
		void OnSaveChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SaveAllowed = IsAllowed(newValue);
		}
		object OnSaveCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Save = value))
				return Source.Save;
			return value;
		}
		[Description("Gets or sets whether the Save Document operation is permitted. This is a dependency property.")]
		public DocumentCapability Save { get { return (DocumentCapability)GetValue(SaveProperty); } set { SetValue(SaveProperty, value); } }
		/// <summary>
		/// ZoomingAllowed depends only on this capability and never looks at the zoom factors.
		/// </summary>
		void OnZoomingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ZoomingAllowed = IsAllowed(newValue);
		}
		object OnZoomingCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Zooming = value))
				return Source.Zooming;
			return value;
		}
		[Description("Gets or sets whether the Zoom operation is permitted. This is a dependency property.")]
		public DocumentCapability Zooming { get { return (DocumentCapability)GetValue(ZoomingProperty); } set { SetValue(ZoomingProperty, value); } }
		/// <summary>
		/// ShowPopupMenuAllowed becomes false for any value other than Default or Enabled.
		/// </summary>
		void OnShowPopupMenuChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ShowPopupMenuAllowed = IsAllowed(newValue);
		}
		object OnShowPopupMenuCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.ShowPopupMenu = value))
				return Source.ShowPopupMenu;
			return value;
		}
		[Description("Gets or sets whether the RichEdit popup menu can be displayed. This is a dependency property.")]
		public DocumentCapability ShowPopupMenu { get { return (DocumentCapability)GetValue(ShowPopupMenuProperty); } set { SetValue(ShowPopupMenuProperty, value); } }
		/// <summary>
		/// The companion OfficeScrollingAllowed follows the same two-value rule.
		/// </summary>
		void OnOfficeScrollingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			OfficeScrollingAllowed = IsAllowed(newValue);
		}
		object OnOfficeScrollingCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.OfficeScrolling = value))
				return Source.OfficeScrolling;
			return value;
		}
		[Description("Gets or sets if the Office Scrolling feature is enabled. This is a dependency property.")]
		public DocumentCapability OfficeScrolling { get { return (DocumentCapability)GetValue(OfficeScrollingProperty); } set { SetValue(OfficeScrollingProperty, value); } }
		/// <summary>
		/// TouchAllowed is recomputed from the new value alone; the old value is ignored.
		/// </summary>
		void OnTouchChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TouchAllowed = IsAllowed(newValue);
		}
		object OnTouchCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Touch = value))
				return Source.Touch;
			return value;
		}
		[Description("Gets or sets whether the touch device input is analyzed. This is a dependency property.")]
		public DocumentCapability Touch { get { return (DocumentCapability)GetValue(TouchProperty); } set { SetValue(TouchProperty, value); } }
		void OnPageBreakInsertModeChanged(PageBreakInsertMode oldValue, PageBreakInsertMode newValue) {
		}
		/// <summary>
		/// Applies the same write-through rule as the capability coerce methods, but nothing else
		/// in this class reads the result.
		/// </summary>
		object OnPageBreakInsertModeCoerceValue(PageBreakInsertMode value) {
			if(UpdateSourceProperty(() => Source.PageBreakInsertMode = value))
				return Source.PageBreakInsertMode;
			return value;
		}
		[Description("Gets or sets how the page break is inserted into a document. This is a dependency property.")]
		public PageBreakInsertMode PageBreakInsertMode { get { return (PageBreakInsertMode)GetValue(PageBreakInsertModeProperty); } set { SetValue(PageBreakInsertModeProperty, value); } }
		void OnMinZoomFactorChanged(float oldValue, float newValue) {
		}
		/// <summary>
		/// For example, setting 0.5f assigns Source.MinZoomFactor = 0.5f. If UpdateSourceProperty
		/// returns true, the property stores whatever Source.MinZoomFactor reads back; otherwise it
		/// stores 0.5f.
		/// </summary>
		object OnMinZoomFactorCoerceValue(float value) {
			if(UpdateSourceProperty(() => Source.MinZoomFactor = value))
				return Source.MinZoomFactor;
			return value;
		}
		[Description("Gets or sets the lower limit of document zooming. This is a dependency property.")]
		public float MinZoomFactor { get { return (float)GetValue(MinZoomFactorProperty); } set { SetValue(MinZoomFactorProperty, value); } }
		void OnMaxZoomFactorChanged(float oldValue, float newValue) {
		}
		/// <summary>
		/// A value below MinZoomFactor is not rejected here. It is only handed to Source, and the
		/// property keeps whichever value the coerce rule yields.
		/// </summary>
		object OnMaxZoomFactorCoerceValue(float value) {
			if(UpdateSourceProperty(() => Source.MaxZoomFactor = value))
				return Source.MaxZoomFactor;
			return value;
		}
		[Description("Gets or sets the upper limit of document zooming. This is a dependency property.")]
		public float MaxZoomFactor { get { return (float)GetValue(MaxZoomFactorProperty); } set { SetValue(MaxZoomFactorProperty, value); } }
		/// <summary>
		/// PasteAllowed tracks only this capability, independent of PasteLineBreakSubstitution and
		/// PasteSingleCellAsText.
		/// </summary>
		void OnPasteChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			PasteAllowed = IsAllowed(newValue);
		}
		object OnPasteCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Paste = value))
				return Source.Paste;
			return value;
		}
		[Description("Gets or sets whether the Paste operation is permitted. This is a dependency property.")]
		public DocumentCapability Paste { get { return (DocumentCapability)GetValue(PasteProperty); } set { SetValue(PasteProperty, value); } }
		/// <summary>
		/// Recomputes CutAllowed only; CopyAllowed and PasteAllowed are unaffected.
		/// </summary>
		void OnCutChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CutAllowed = IsAllowed(newValue);
		}
		object OnCutCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Cut = value))
				return Source.Cut;
			return value;
		}
		[Description("Specifies whether the Cut operation is permitted. This is a dependency property.")]
		public DocumentCapability Cut { get { return (DocumentCapability)GetValue(CutProperty); } set { SetValue(CutProperty, value); } }
		/// <summary>
		/// CreateNewAllowed is derived from the new value through IsAllowed.
		/// </summary>
		void OnCreateNewChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CreateNewAllowed = IsAllowed(newValue);
		}
		object OnCreateNewCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.CreateNew = value))
				return Source.CreateNew;
			return value;
		}
		[Description("Gets or sets whether the Create New Document operation is permitted. This is a dependency property.")]
		public DocumentCapability CreateNew { get { return (DocumentCapability)GetValue(CreateNewProperty); } set { SetValue(CreateNewProperty, value); } }
		/// <summary>
		/// OpenAllowed is derived from the new value through IsAllowed.
		/// </summary>
		void OnOpenChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			OpenAllowed = IsAllowed(newValue);
		}
		object OnOpenCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Open = value))
				return Source.Open;
			return value;
		}
		[Description("Gets or sets whether the Open Document operation is permitted. This is a dependency property.")]
		public DocumentCapability Open { get { return (DocumentCapability)GetValue(OpenProperty); } set { SetValue(OpenProperty, value); } }
		void OnPasteLineBreakSubstitutionChanged(LineBreakSubstitute oldValue, LineBreakSubstitute newValue) {
		}
		/// <summary>
		/// The enum value is written to Source and read back under the same rule as the other
		/// settings.
		/// </summary>
		object OnPasteLineBreakSubstitutionCoerceValue(LineBreakSubstitute value) {
			if(UpdateSourceProperty(() => Source.PasteLineBreakSubstitution = value))
				return Source.PasteLineBreakSubstitution;
			return value;
		}
		[Description("Gets or sets the substitute character used to replace the line break in pasted HTML. This is a dependency property.")]
		public LineBreakSubstitute PasteLineBreakSubstitution { get { return (LineBreakSubstitute)GetValue(PasteLineBreakSubstitutionProperty); } set { SetValue(PasteLineBreakSubstitutionProperty, value); } }
		/// <summary>
		/// Sets EncryptAllowed from the new value, the last of the 17 companion updates.
		/// </summary>
		void OnEncryptChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			EncryptAllowed = IsAllowed(newValue);
		}
		object OnEncryptCoerceValue(DocumentCapability value) {
			if(UpdateSourceProperty(() => Source.Encrypt = value))
				return Source.Encrypt;
			return value;
		}
		[Description("Gets or sets whether to enable document encryption.")]
		public DocumentCapability Encrypt { get { return (DocumentCapability)GetValue(EncryptProperty); } set { SetValue(EncryptProperty, value); } }
		void OnPasteSingleCellAsTextChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Coerce callbacks return object, so the bool, whether from Source or as given, is boxed
		/// on return.
		/// </summary>
		object OnPasteSingleCellAsTextCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.PasteSingleCellAsText = value))
				return Source.PasteSingleCellAsText;
			return value;
		}
		[Description("Gets or sets whether to paste a cell from the Clipboard as plain text. This is a dependency property.")]
		public bool PasteSingleCellAsText { get { return (bool)GetValue(PasteSingleCellAsTextProperty); } set { SetValue(PasteSingleCellAsTextProperty, value); } }
		void OnDocumentPropertiesAutoUpdateChanged(bool oldValue, bool newValue) {
		}
		object OnDocumentPropertiesAutoUpdateCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.DocumentPropertiesAutoUpdate = value))
				return Source.DocumentPropertiesAutoUpdate;
			return value;
		}
		[Description("Gets or sets whether the document properties should be updated automatically. This is a dependency property.")]
		public bool DocumentPropertiesAutoUpdate { get { return (bool)GetValue(DocumentPropertiesAutoUpdateProperty); } set { SetValue(DocumentPropertiesAutoUpdateProperty, value); } }
		void OnFontSourceChanged(RichEditBaseValueSource oldValue, RichEditBaseValueSource newValue) {
		}
		/// <summary>
		/// Passes the reference itself to Source, so a null value leaves Source.FontSource null.
		/// When UpdateSourceProperty returns true, the stored reference is whatever Source then
		/// returns.
		/// </summary>
		object OnFontSourceCoerceValue(RichEditBaseValueSource value) {
			if(UpdateSourceProperty(() => Source.FontSource = value))
				return Source.FontSource;
			return value;
		}
		[Description("Gets or sets the default font settings of the RichEditControl. This is a dependency property.")]
		public RichEditBaseValueSource FontSource { get { return (RichEditBaseValueSource)GetValue(FontSourceProperty); } set { SetValue(FontSourceProperty, value); } }
		void OnForeColorSourceChanged(RichEditBaseValueSource oldValue, RichEditBaseValueSource newValue) {
		}
		/// <summary>
		/// Handles the reference the same way as FontSource, null included.
		/// </summary>
		object OnForeColorSourceCoerceValue(RichEditBaseValueSource value) {
			if(UpdateSourceProperty(() => Source.ForeColorSource = value))
				return Source.ForeColorSource;
			return value;
		}
		[Description("Gets or sets the RichEditControl default font color settings. This is a dependency property.")]
		public RichEditBaseValueSource ForeColorSource { get { return (RichEditBaseValueSource)GetValue(ForeColorSourceProperty); } set { SetValue(ForeColorSourceProperty, value); } }
		void OnTabMarkerChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// For example, setting a string of four spaces assigns it to Source.TabMarker. The
		/// property then stores either Source's value or the four spaces, depending on
		/// UpdateSourceProperty's result.
		/// </summary>
		object OnTabMarkerCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.TabMarker = value))
				return Source.TabMarker;
			return value;
		}
		[Description("Gets or sets which character(s) to insert when pressing the TAB key.")]
		public string TabMarker { get { return (string)GetValue(TabMarkerProperty); } set { SetValue(TabMarkerProperty, value); } }
		void OnUseFontSubstitutionChanged(bool oldValue, bool newValue) {
		}
		object OnUseFontSubstitutionCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.UseFontSubstitution = value))
				return Source.UseFontSubstitution;
			return value;
		}
		[Description("Gets or sets whether to use a font substitution for displaying characters that are missing in the current font. This is a dependency property.")]
		public bool UseFontSubstitution { get { return (bool)GetValue(UseFontSubstitutionProperty); } set { SetValue(UseFontSubstitutionProperty, value); } }
		void OnUseThemeFontsChanged(bool oldValue, bool newValue) {
		}
		object OnUseThemeFontsCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.UseThemeFonts = value))
				return Source.UseThemeFonts;
			return value;
		}
		[Description("Specifies whether to use theme fonts to retrieve default document font information. This is a dependency property.")]
		public bool UseThemeFonts { get { return (bool)GetValue(UseThemeFontsProperty); } set { SetValue(UseThemeFontsProperty, value); } }
		void OnOvertypeAllowedChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// An ordinary bool mirrored into Source. Its name is not a companion flag, so IsAllowed
		/// never sets it.
		/// </summary>
		object OnOvertypeAllowedCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.OvertypeAllowed = value))
				return Source.OvertypeAllowed;
			return value;
		}
		[Description("Gets or sets whether the overtype feature is allowed. This is a dependency property.")]
		public bool OvertypeAllowed { get { return (bool)GetValue(OvertypeAllowedProperty); } set { SetValue(OvertypeAllowedProperty, value); } }
		void OnKeepTextHighlightingOnClearFormattingChanged(bool oldValue, bool newValue) {
		}
		object OnKeepTextHighlightingOnClearFormattingCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.KeepTextHighlightingOnClearFormatting = value))
				return Source.KeepTextHighlightingOnClearFormatting;
			return value;
		}
		[Description("Gets or sets whether the ClearFormattingCommand removes the text highlighting. This is a dependency property.")]
		public bool KeepTextHighlightingOnClearFormatting { get { return (bool)GetValue(KeepTextHighlightingOnClearFormattingProperty); } set { SetValue(KeepTextHighlightingOnClearFormattingProperty, value); } }
		/// <summary>
		/// The private setter writes through the key. Code outside the class can only read the
		/// value, which changes only when OnRightToLeftTextDirectionChanged runs.
		/// </summary>
		[Browsable(false)]
		public bool RightToLeftTextDirectionAllowed { get { return (bool)GetValue(RightToLeftTextDirectionAllowedProperty); } private set { SetValue(RightToLeftTextDirectionAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool EastAsianTextAlignmentAllowed { get { return (bool)GetValue(EastAsianTextAlignmentAllowedProperty); } private set { SetValue(EastAsianTextAlignmentAllowedPropertyKey, value); } }
		/// <summary>
		/// Set only from OnDragChanged.
		/// </summary>
		[Browsable(false)]
		public bool DragAllowed { get { return (bool)GetValue(DragAllowedProperty); } private set { SetValue(DragAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool DropAllowed { get { return (bool)GetValue(DropAllowedProperty); } private set { SetValue(DropAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool CopyAllowed { get { return (bool)GetValue(CopyAllowedProperty); } private set { SetValue(CopyAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool PrintingAllowed { get { return (bool)GetValue(PrintingAllowedProperty); } private set { SetValue(PrintingAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool SaveAsAllowed { get { return (bool)GetValue(SaveAsAllowedProperty); } private set { SetValue(SaveAsAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool SaveAllowed { get { return (bool)GetValue(SaveAllowedProperty); } private set { SetValue(SaveAllowedPropertyKey, value); } }
		/// <summary>
		/// Set only from OnZoomingChanged.
		/// </summary>
		[Browsable(false)]
		public bool ZoomingAllowed { get { return (bool)GetValue(ZoomingAllowedProperty); } private set { SetValue(ZoomingAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool ShowPopupMenuAllowed { get { return (bool)GetValue(ShowPopupMenuAllowedProperty); } private set { SetValue(ShowPopupMenuAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool OfficeScrollingAllowed { get { return (bool)GetValue(OfficeScrollingAllowedProperty); } private set { SetValue(OfficeScrollingAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool TouchAllowed { get { return (bool)GetValue(TouchAllowedProperty); } private set { SetValue(TouchAllowedPropertyKey, value); } }
		/// <summary>
		/// Set only from OnPasteChanged.
		/// </summary>
		[Browsable(false)]
		public bool PasteAllowed { get { return (bool)GetValue(PasteAllowedProperty); } private set { SetValue(PasteAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool CutAllowed { get { return (bool)GetValue(CutAllowedProperty); } private set { SetValue(CutAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool CreateNewAllowed { get { return (bool)GetValue(CreateNewAllowedProperty); } private set { SetValue(CreateNewAllowedPropertyKey, value); } }
		[Browsable(false)]
		public bool OpenAllowed { get { return (bool)GetValue(OpenAllowedProperty); } private set { SetValue(OpenAllowedPropertyKey, value); } }
		/// <summary>
		/// Set only from OnEncryptChanged.
		/// </summary>
		[Browsable(false)]
		public bool EncryptAllowed { get { return (bool)GetValue(EncryptAllowedProperty); } private set { SetValue(EncryptAllowedPropertyKey, value); } }

		/// <summary>
		/// Copies all 30 mirrored values into Source in the same order as UpdateOwnProperties. The
		/// values are read through the CLR getters, so what is copied is each stored, already
		/// coerced value. The two local-only properties are not included, and any newly mirrored
		/// setting needs a line here and a matching one in UpdateOwnProperties.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// Paired with the EndUpdate call at the end of the method, so the 30 assignments reach
			// Source as one batch.
			Source.BeginUpdate();
			Source.RightToLeftTextDirection = RightToLeftTextDirection;
			Source.EastAsianTextAlignment = EastAsianTextAlignment;
			Source.Drag = Drag;
			Source.Drop = Drop;
			Source.Copy = Copy;
			Source.Printing = Printing;
			Source.SaveAs = SaveAs;
			Source.Save = Save;
			Source.Zooming = Zooming;
			Source.ShowPopupMenu = ShowPopupMenu;
			Source.OfficeScrolling = OfficeScrolling;
			Source.Touch = Touch;
			Source.PageBreakInsertMode = PageBreakInsertMode;
			Source.MinZoomFactor = MinZoomFactor;
			Source.MaxZoomFactor = MaxZoomFactor;
			Source.Paste = Paste;
			Source.Cut = Cut;
			Source.CreateNew = CreateNew;
			Source.Open = Open;
			Source.PasteLineBreakSubstitution = PasteLineBreakSubstitution;
			Source.Encrypt = Encrypt;
			Source.PasteSingleCellAsText = PasteSingleCellAsText;
			Source.DocumentPropertiesAutoUpdate = DocumentPropertiesAutoUpdate;
			Source.FontSource = FontSource;
			Source.ForeColorSource = ForeColorSource;
			Source.TabMarker = TabMarker;
			Source.UseFontSubstitution = UseFontSubstitution;
			Source.UseThemeFonts = UseThemeFonts;
			Source.OvertypeAllowed = OvertypeAllowed;
			Source.KeepTextHighlightingOnClearFormatting = KeepTextHighlightingOnClearFormatting;
			// Closes the batch opened by BeginUpdate and must stay after the last assignment.
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the reverse direction: reads each of the same 30 Source members and stores it
		/// through SetPropertyValue. If that changes a capability property's stored value, its
		/// change callback keeps the matching Allowed companion consistent.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(RightToLeftTextDirectionProperty, Source.RightToLeftTextDirection);
			SetPropertyValue(EastAsianTextAlignmentProperty, Source.EastAsianTextAlignment);
			SetPropertyValue(DragProperty, Source.Drag);
			SetPropertyValue(DropProperty, Source.Drop);
			SetPropertyValue(CopyProperty, Source.Copy);
			SetPropertyValue(PrintingProperty, Source.Printing);
			SetPropertyValue(SaveAsProperty, Source.SaveAs);
			SetPropertyValue(SaveProperty, Source.Save);
			SetPropertyValue(ZoomingProperty, Source.Zooming);
			SetPropertyValue(ShowPopupMenuProperty, Source.ShowPopupMenu);
			SetPropertyValue(OfficeScrollingProperty, Source.OfficeScrolling);
			SetPropertyValue(TouchProperty, Source.Touch);
			SetPropertyValue(PageBreakInsertModeProperty, Source.PageBreakInsertMode);
			SetPropertyValue(MinZoomFactorProperty, Source.MinZoomFactor);
			SetPropertyValue(MaxZoomFactorProperty, Source.MaxZoomFactor);
			SetPropertyValue(PasteProperty, Source.Paste);
			SetPropertyValue(CutProperty, Source.Cut);
			SetPropertyValue(CreateNewProperty, Source.CreateNew);
			SetPropertyValue(OpenProperty, Source.Open);
			SetPropertyValue(PasteLineBreakSubstitutionProperty, Source.PasteLineBreakSubstitution);
			// Encrypt is loaded like the other capabilities, so its companion can follow a value
			// that comes from Source.
			SetPropertyValue(EncryptProperty, Source.Encrypt);
			SetPropertyValue(PasteSingleCellAsTextProperty, Source.PasteSingleCellAsText);
			SetPropertyValue(DocumentPropertiesAutoUpdateProperty, Source.DocumentPropertiesAutoUpdate);
			SetPropertyValue(FontSourceProperty, Source.FontSource);
			SetPropertyValue(ForeColorSourceProperty, Source.ForeColorSource);
			// TabMarker is copied back as the string reference Source returns.
			SetPropertyValue(TabMarkerProperty, Source.TabMarker);
			SetPropertyValue(UseFontSubstitutionProperty, Source.UseFontSubstitution);
			SetPropertyValue(UseThemeFontsProperty, Source.UseThemeFonts);
			SetPropertyValue(OvertypeAllowedProperty, Source.OvertypeAllowed);
			SetPropertyValue(KeepTextHighlightingOnClearFormattingProperty, Source.KeepTextHighlightingOnClearFormatting);
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable copies start from the instance returned here, so it must be this derived type
		/// for the copy to carry the behavior properties.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditBehaviorOptions();
		}
	}
}
