/*
 * Exposes the five formatting-mark visibility settings of a FormattingMarkVisibilityOptions source
 * as WPF dependency properties, each defaulting to Auto. Each property's coerce callback writes
 * the incoming value into the matching Source property through UpdateSourceProperty and may swap
 * it for what Source then holds, so values set here reach Source as they are stored.
 * UpdateSourceProperties copies all five values to Source inside one BeginUpdate/EndUpdate block.
 * UpdateOwnProperties copies them back the other way, and CreateInstanceCore lets Freezable
 * cloning produce this same type.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditFormattingMarkVisibilityOptions : DXRichEditOptionsBase<FormattingMarkVisibilityOptions> {
		#region ParagraphMark
		/// <summary>
		/// Registered with default Auto plus a change callback and a coerce callback; the value
		/// reaches Source in the coerce callback, before WPF stores it.
		/// </summary>
		public static readonly DependencyProperty ParagraphMarkProperty = DependencyProperty.Register("ParagraphMark",
			typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions),
			new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto,
			(d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnParagraphMarkChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue),
			(d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnParagraphMarkCoerceValue((RichEditFormattingMarkVisibility)v)));
		/// <summary>
		/// Left empty because the sync with Source already happened during coercion; the same holds
		/// for the other change handlers in this class.
		/// </summary>
		void OnParagraphMarkChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Hands a lambda that assigns value to Source.ParagraphMark to UpdateSourceProperty. When
		/// that call returns true, the result is read back from Source, so the dependency property
		/// mirrors whatever Source kept; when it returns false, value is stored as requested.
		/// Example: setting Auto stores Source.ParagraphMark in the first case and Auto in the
		/// second.
		/// </summary>
		object OnParagraphMarkCoerceValue(RichEditFormattingMarkVisibility value) {
			return UpdateSourceProperty(() => Source.ParagraphMark = value) ? Source.ParagraphMark : value;
		}
		[Description("Gets or sets whether the paragraph marks should be displayed. This is a dependency property.")]
		public RichEditFormattingMarkVisibility ParagraphMark { get { return (RichEditFormattingMarkVisibility)GetValue(ParagraphMarkProperty); } set { SetValue(ParagraphMarkProperty, value); } }
		#endregion
		#region TabCharacter
		public static readonly DependencyProperty TabCharacterProperty = DependencyProperty.Register("TabCharacter",
			typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions),
			new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto,
			(d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnTabCharacterChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue),
			(d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnTabCharacterCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnTabCharacterChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same write-through coercion as ParagraphMark, aimed at Source.TabCharacter.
		/// </summary>
		object OnTabCharacterCoerceValue(RichEditFormattingMarkVisibility value) {
			return UpdateSourceProperty(() => Source.TabCharacter = value) ? Source.TabCharacter : value;
		}
		[Description("Gets or sets whether tab characters should be visible. This is a dependency property.")]
		public RichEditFormattingMarkVisibility TabCharacter { get { return (RichEditFormattingMarkVisibility)GetValue(TabCharacterProperty); } set { SetValue(TabCharacterProperty, value); } }
		#endregion
		#region Space
		public static readonly DependencyProperty SpaceProperty = DependencyProperty.Register("Space",
			typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions),
			new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto,
			(d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSpaceChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue),
			(d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSpaceCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnSpaceChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same write-through coercion, aimed at Source.Space.
		/// </summary>
		object OnSpaceCoerceValue(RichEditFormattingMarkVisibility value) {
			return UpdateSourceProperty(() => Source.Space = value) ? Source.Space : value;
		}
		[Description("Gets or sets whether space characters should be visible. This is a dependency property.")]
		public RichEditFormattingMarkVisibility Space { get { return (RichEditFormattingMarkVisibility)GetValue(SpaceProperty); } set { SetValue(SpaceProperty, value); } }
		#endregion
		#region Separator
		public static readonly DependencyProperty SeparatorProperty = DependencyProperty.Register("Separator",
			typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions),
			new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto,
			(d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSeparatorChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue),
			(d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnSeparatorCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnSeparatorChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same write-through coercion, aimed at Source.Separator.
		/// </summary>
		object OnSeparatorCoerceValue(RichEditFormattingMarkVisibility value) {
			return UpdateSourceProperty(() => Source.Separator = value) ? Source.Separator : value;
		}
		[Description("Not in use for the RichEditControl.")]
		public RichEditFormattingMarkVisibility Separator { get { return (RichEditFormattingMarkVisibility)GetValue(SeparatorProperty); } set { SetValue(SeparatorProperty, value); } }
		#endregion
		#region HiddenText
		public static readonly DependencyProperty HiddenTextProperty = DependencyProperty.Register("HiddenText",
			typeof(RichEditFormattingMarkVisibility), typeof(DXRichEditFormattingMarkVisibilityOptions),
			new FrameworkPropertyMetadata(RichEditFormattingMarkVisibility.Auto,
			(d, e) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnHiddenTextChanged((RichEditFormattingMarkVisibility)e.OldValue, (RichEditFormattingMarkVisibility)e.NewValue),
			(d, v) => ((DXRichEditFormattingMarkVisibilityOptions)d).OnHiddenTextCoerceValue((RichEditFormattingMarkVisibility)v)));
		void OnHiddenTextChanged(RichEditFormattingMarkVisibility oldValue, RichEditFormattingMarkVisibility newValue) {
		}
		/// <summary>
		/// Same write-through coercion, aimed at Source.HiddenText.
		/// </summary>
		object OnHiddenTextCoerceValue(RichEditFormattingMarkVisibility value) {
			return UpdateSourceProperty(() => Source.HiddenText = value) ? Source.HiddenText : value;
		}
		[Description("Gets or sets the visibility of the hidden text. This is a dependency property.")]
		public RichEditFormattingMarkVisibility HiddenText { get { return (RichEditFormattingMarkVisibility)GetValue(HiddenTextProperty); } set { SetValue(HiddenTextProperty, value); } }
		#endregion
		/// <summary>
		/// Pushes every dependency-property value into Source in one pass. Each getter returns the
		/// stored value, which coercion may already have replaced with Source's own value. A new
		/// option needs an assignment here between BeginUpdate and EndUpdate, and the two calls
		/// must stay paired.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ParagraphMark = ParagraphMark;
			Source.TabCharacter = TabCharacter;
			Source.Space = Space;
			Source.Separator = Separator;
			Source.HiddenText = HiddenText;
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the opposite direction to UpdateSourceProperties, copying Source's five current
		/// values into the dependency properties through SetPropertyValue. Any option added to the
		/// class has to appear in both methods, or the two sides drift apart.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ParagraphMarkProperty, Source.ParagraphMark);
			SetPropertyValue(TabCharacterProperty, Source.TabCharacter);
			SetPropertyValue(SpaceProperty, Source.Space);
			SetPropertyValue(SeparatorProperty, Source.Separator);
			SetPropertyValue(HiddenTextProperty, Source.HiddenText);
		}
		/// <summary>
		/// Freezable calls this to create a blank instance when cloning; returning the derived type
		/// keeps clones as formatting-mark options rather than the generic base.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditFormattingMarkVisibilityOptions();
		}
	}
}
