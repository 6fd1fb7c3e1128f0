/*
 * Hosts one filter panel control as the only logical and visual child of a lightweight element and
 * picks either a legacy panel or the newer filtering panel. UpdateFilterPanel rebuilds that child
 * whenever UseLegacyFilterPanel, LegacyFilterPanelType or LegacyFilterPanelTemplate changes. The
 * two style properties only restyle the current child, and only when its type matches. Each hosted
 * panel carries a read-only attached Adapter value that points back at this adapter, and that
 * value is cleared when the panel is replaced. Measure and arrange pass straight through to the
 * child.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Filtering;
using DevExpress.Garsator.Editors.ValidationRules;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Core.FilteringUI {
	[StyleTypedProperty(Property = "LegacyFilterPanelStyle", StyleTargetType = typeof(FilterPanelControlBase))]
	[StyleTypedProperty(Property = "FilteringPanelStyle", StyleTargetType = typeof(FilteringPanelControl))]
	public class FilterPanelControlAdapter : FrameworkElement {
		/// <summary>
		/// The key stays private, so only UpdateFilterPanel can write FilterPanel while outside
		/// code sees a read-only property.
		/// </summary>
		private static readonly DependencyPropertyKey FilterPanelPropertyKey;
		public static readonly DependencyProperty FilterPanelProperty;
		public static readonly DependencyProperty UseLegacyFilterPanelProperty;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly DependencyProperty LegacyFilterPanelStyleProperty;


		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly DependencyProperty LegacyFilterPanelTypeProperty;
		public static readonly DependencyProperty LegacyFilterPanelTemplateProperty;

		public static readonly DependencyProperty FilteringPanelStyleProperty;

		/// <summary>
		/// This attached read-only back-reference lives on the hosted panel, not on the adapter, so
		/// the panel can find its host through GetAdapter.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		public static readonly DependencyProperty AdapterProperty;
		private static readonly DependencyPropertyKey AdapterPropertyKey;
		/// <summary>
		/// This reuses the same dependency property instance as FilterElement.ContextProperty, so a
		/// value read through either owner is one property.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ContextProperty;

		/// <summary>
		/// Returns null for any element that is not currently hosted, because the registered
		/// default is null and a replaced panel is reset to null.
		/// </summary>
		public static FilterPanelControlAdapter GetAdapter(UIElement d) {
			return (FilterPanelControlAdapter)d.GetValue(AdapterProperty);
		}
		static FilterPanelControlAdapter() {
			DependencyPropertyRegistrator<FilterPanelControlAdapter>.New()
				.Register(d => d.UseLegacyFilterPanel,
					out UseLegacyFilterPanelProperty, null,
					(d, e) => d.UpdateFilterPanel())
				.Register(d => d.LegacyFilterPanelStyle,
					out LegacyFilterPanelStyleProperty, null,
					(d, e) => d.UpdateLegacyFilterPanelStyle())
				.Register(d => d.LegacyFilterPanelType,
					out LegacyFilterPanelTypeProperty, null,
					(d, e) => d.UpdateFilterPanel())
				.Register(d => d.LegacyFilterPanelTemplate,
					out LegacyFilterPanelTemplateProperty, null,
					(d, e) => d.UpdateFilterPanel())
				.RegisterReadOnly(d => d.FilterPanel,
					out FilterPanelPropertyKey, out FilterPanelProperty, null,
					(d, e) => d.OnFilterPanelChanged(e))
				.RegisterAttachedReadOnly<Control, FilterPanelControlAdapter>(d => GetAdapter(d),
					out AdapterPropertyKey, out AdapterProperty, null)
				.AddOwner(d => d.Context,
					out ContextProperty,
					FilterElement.ContextProperty)
				.Register(d => d.FilteringPanelStyle,
					out FilteringPanelStyleProperty, null,
					(d, e) => d.UpdateFilteringPanelStyle())
				.OverrideDefaultStyleKey();
		}
		/// <summary>
		/// Hook that runs after FilterPanel is replaced. The base does nothing.
		/// </summary>
		protected virtual void OnFilterPanelChanged(DependencyPropertyChangedEventArgs e) {
		}
		void UpdateFilterPanel() {
			var oldFilterPanel = FilterPanel;
			if(oldFilterPanel != null) {
				// The old panel is detached first: its back-reference and style are cleared before
				// it leaves the logical and visual trees, so it no longer points at this adapter.
				oldFilterPanel.SetValue(AdapterPropertyKey, null);
				oldFilterPanel.Style = null;
				RemoveVisualChild(oldFilterPanel);
				RemoveLogicalChild(oldFilterPanel);
			}
			// A null local value defers to the global CompatibilitySettings flag. For example,
			// null with the global flag true builds a legacy panel, while an explicit false always
			// builds FilteringPanelControl.
			if(UseLegacyFilterPanel ?? CompatibilitySettings.UseLegacyFilterPanel) {
				var template = LegacyFilterPanelTemplate;
				// A template wins over LegacyFilterPanelType. Its root must be a
				// FilterPanelControlBase or the cast throws. LegacyFilterPanelStyle is not applied
				// on this path.
				if(template != null) oldFilterPanel = (FilterPanelControlBase)template.LoadContent();
				else oldFilterPanel = LegacyFilterPanelType.With((x) => {
					// Activator.CreateInstance needs a public parameterless constructor on the
					// chosen type.
					var result = (FilterPanelControlBase)Activator.CreateInstance(x);
					result.Style = LegacyFilterPanelStyle;
					return result;
				});
			} else oldFilterPanel = new FilteringPanelControl { Style = FilteringPanelStyle };
			// The reused variable now holds the new panel. Assigning it raises
			// OnFilterPanelChanged.
			FilterPanel = oldFilterPanel;
			if(oldFilterPanel != null) {
				AddLogicalChild(oldFilterPanel);
				AddVisualChild(oldFilterPanel);
				oldFilterPanel.SetValue(AdapterPropertyKey, this);
			}
			// The adapter's desired size comes from the child, so a new child needs a new measure
			// pass.
			InvalidateMeasure();
		}
		/// <summary>
		/// Also restyles a panel that was built from a template, even though building it did not
		/// apply this style.
		/// </summary>
		void UpdateLegacyFilterPanelStyle() {
			var panel = FilterPanel as FilterPanelControlBase;
			if(panel != null) panel.Style = LegacyFilterPanelStyle;
		}
		void UpdateFilteringPanelStyle() {
			var panel = FilterPanel as FilteringPanelControl;
			if(panel != null) panel.Style = FilteringPanelStyle;
		}
		protected override System.Collections.IEnumerator LogicalChildren {
			get { return new SingleLogicalChildEnumerator(FilterPanel); }
		}
		/// <summary>
		/// The child count is 0 or 1 and follows FilterPanel, which GetVisualChild relies on.
		/// </summary>
		protected override int VisualChildrenCount {
			get {
				if(FilterPanel != null) return 1;
				return 0;
			}
		}
		protected override System.Windows.Media.Visual GetVisualChild(int index) {
			if(index != 0 || FilterPanel == null) throw new ArgumentOutOfRangeException("index");
			return FilterPanel;
		}
		/// <summary>
		/// Without a panel the adapter wants 0x0. Otherwise it reports the child's desired size
		/// under the same constraint.
		/// </summary>
		protected override Size MeasureOverride(Size constraint) {
			var panel = FilterPanel;
			if(panel == null)
				return new Size();
			panel.Measure(constraint);
			return panel.DesiredSize;
		}
		/// <summary>
		/// The child fills the whole arranged area from the origin. With no panel the full
		/// arrangeSize is still returned.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeSize) {
			var panel = FilterPanel;
			if(panel == null)
				return arrangeSize;
			panel.Arrange(new Rect(new Point(), arrangeSize));
			return panel.RenderSize;
		}
		public Control FilterPanel {
			get { return (Control)GetValue(FilterPanelProperty); }
			private set { SetValue(FilterPanelPropertyKey, value); }
		}
		public bool? UseLegacyFilterPanel {
			get { return (bool?)GetValue(UseLegacyFilterPanelProperty); }
			set { SetValue(UseLegacyFilterPanelProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Style LegacyFilterPanelStyle {
			get { return (Style)GetValue(LegacyFilterPanelStyleProperty); }
			set { SetValue(LegacyFilterPanelStyleProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Type LegacyFilterPanelType {
			get { return (Type)GetValue(LegacyFilterPanelTypeProperty); }
			set { SetValue(LegacyFilterPanelTypeProperty, value); }
		}
		public DataTemplate LegacyFilterPanelTemplate {
			get { return (DataTemplate)GetValue(LegacyFilterPanelTemplateProperty); }
			set { SetValue(LegacyFilterPanelTemplateProperty, value); }
		}
		public Style FilteringPanelStyle {
			get { return (Style)GetValue(FilteringPanelStyleProperty); }
			set { SetValue(FilteringPanelStyleProperty, value); }
		}
		public FilteringUIContext Context {
			get { return (FilteringUIContext)GetValue(ContextProperty); }
			set { SetValue(ContextProperty, value); }
		}
	}
}
