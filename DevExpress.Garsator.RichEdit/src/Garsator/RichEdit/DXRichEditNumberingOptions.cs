/*
 * Exposes the bulleted, simple and multilevel numbering capabilities of a NumberingOptions source
 * as WPF dependency properties. Each capability has a read-only boolean companion that says
 * whether it is allowed. Setting a capability runs its coerce callback first, which writes the
 * value into Source and adopts Source's value when that write is reported as done. The change
 * callback then recomputes the matching Allowed flag. UpdateSourceProperties and
 * UpdateOwnProperties copy the three values to and from Source.
 */
using System.Windows;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditNumberingOptions : DXRichEditOptionsBase<NumberingOptions> {
		/// <summary>
		/// A capability counts as allowed only for Default or Enabled, and every other value yields
		/// false; for example, Bulleted = Enabled gives BulletedAllowed = true.
		/// </summary>
		static bool IsAllowed(DocumentCapability option) {
			return option == DocumentCapability.Default || option == DocumentCapability.Enabled;
		}
		/// <summary>
		/// The default is Default, so BulletedAllowed starts as true. The coerce callback runs
		/// before the change callback, so the change callback sees the value already reconciled
		/// with Source.
		/// </summary>
		public static readonly DependencyProperty BulletedProperty = DependencyProperty.Register("Bulleted", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditNumberingOptions)d).OnBulletedChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
			(d, v) => {
				return ((DXRichEditNumberingOptions)d).OnBulletedCoerceValue((DocumentCapability)v);
			}));
		public static readonly DependencyProperty SimpleProperty = DependencyProperty.Register("Simple", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
				new FrameworkPropertyMetadata(DocumentCapability.Default,
					(d, e) => ((DXRichEditNumberingOptions)d).OnSimpleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => {
					return ((DXRichEditNumberingOptions)d).OnSimpleCoerceValue((DocumentCapability)v);
				}));
		public static readonly DependencyProperty MultiLevelProperty = DependencyProperty.Register("MultiLevel", typeof(DocumentCapability), typeof(DXRichEditNumberingOptions),
				new FrameworkPropertyMetadata(DocumentCapability.Default,
					(d, e) => ((DXRichEditNumberingOptions)d).OnMultiLevelChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => {
					return ((DXRichEditNumberingOptions)d).OnMultiLevelCoerceValue((DocumentCapability)v);
				}));
		/// <summary>
		/// The Allowed keys compute their defaults from the capability defaults through IsAllowed,
		/// so they must stay declared after the capability fields. Static initializers run in
		/// textual order, and moving these up would read a null property. Only this class holds the
		/// keys, so outside code can read the flags but not set them.
		/// </summary>
		static readonly DependencyPropertyKey BulletedAllowedPropertyKey =
			DependencyProperty.RegisterReadOnly("BulletedAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
				new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(BulletedProperty))));
		public static readonly DependencyProperty BulletedAllowedProperty = BulletedAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey SimpleAllowedPropertyKey =
			DependencyProperty.RegisterReadOnly("SimpleAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
				new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SimpleProperty))));
		public static readonly DependencyProperty SimpleAllowedProperty = SimpleAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey MultiLevelAllowedPropertyKey =
			DependencyProperty.RegisterReadOnly("MultiLevelAllowed", typeof(bool), typeof(DXRichEditNumberingOptions),
				new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(MultiLevelProperty))));
		public static readonly DependencyProperty MultiLevelAllowedProperty = MultiLevelAllowedPropertyKey.DependencyProperty;

		public DXRichEditNumberingOptions()
			: base() {
		}
		/// <summary>
		/// Runs only when the effective Bulleted value changes, which keeps BulletedAllowed equal
		/// to IsAllowed(Bulleted).
		/// </summary>
		private void OnBulletedChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			BulletedAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Assigns the requested value to Source.Bulleted through UpdateSourceProperty. When that
		/// reports true, the property takes Source.Bulleted as read back after the assignment, so
		/// whatever Source holds wins over the request. Otherwise the requested value is kept.
		/// </summary>
		private object OnBulletedCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Bulleted = value))
				return Source.Bulleted;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether the operations with bulleted lists in the document are permitted. This is a dependency property.")]
		public DocumentCapability Bulleted {
			get { return (DocumentCapability)GetValue(BulletedProperty); }
			set { SetValue(BulletedProperty, value); }
		}
		/// <summary>
		/// Keeps SimpleAllowed in step with Simple, in the same way OnBulletedChanged does for
		/// bulleted lists.
		/// </summary>
		private void OnSimpleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SimpleAllowed = IsAllowed(newValue);
		}
		private object OnSimpleCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.Simple = value))
				return Source.Simple;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether the operations with simple numbered list are permitted. This is a dependency property.")]
		public DocumentCapability Simple {
			get { return (DocumentCapability)GetValue(SimpleProperty); }
			set { SetValue(SimpleProperty, value); }
		}
		/// <summary>
		/// Keeps MultiLevelAllowed in step with MultiLevel.
		/// </summary>
		private void OnMultiLevelChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			MultiLevelAllowed = IsAllowed(newValue);
		}
		private object OnMultiLevelCoerceValue(DocumentCapability value) {
			if (UpdateSourceProperty(() => Source.MultiLevel = value))
				return Source.MultiLevel;
			return value;
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets whether the operations with multilevel lists in the document are permitted. This is a dependency property.")]
		public DocumentCapability MultiLevel {
			get { return (DocumentCapability)GetValue(MultiLevelProperty); }
			set { SetValue(MultiLevelProperty, value); }
		}
		/// <summary>
		/// Hidden from property browsers because it is derived state, changed only through the
		/// private setter by OnBulletedChanged.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool BulletedAllowed {
			get { return (bool)GetValue(BulletedAllowedProperty); }
			private set { SetValue(BulletedAllowedPropertyKey, value); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool SimpleAllowed {
			get { return (bool)GetValue(SimpleAllowedProperty); }
			private set { SetValue(SimpleAllowedPropertyKey, value); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool MultiLevelAllowed {
			get { return (bool)GetValue(MultiLevelAllowedProperty); }
			private set { SetValue(MultiLevelAllowedPropertyKey, value); }
		}
		/// <summary>
		/// Writes all three capabilities into Source between BeginUpdate and EndUpdate. A new
		/// capability needs an assignment here and a matching line in UpdateOwnProperties.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Bulleted = Bulleted;
			Source.Simple = Simple;
			Source.MultiLevel = MultiLevel;
			Source.EndUpdate();
		}
		/// <summary>
		/// Copies the three capability values from Source into the dependency properties, the
		/// reverse direction of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(BulletedProperty, Source.Bulleted);
			SetPropertyValue(SimpleProperty, Source.Simple);
			SetPropertyValue(MultiLevelProperty, Source.MultiLevel);
		}
		/// <summary>
		/// Freezable uses this to create the instance that a clone is copied into.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditNumberingOptions();
		}
	}
}
