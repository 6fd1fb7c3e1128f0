/*
 * Presents an accordion item through the inherited Header and Glyph, and shows the header as a
 * tooltip on the hosting ListBoxEditItem while the template hides the header part. Header and
 * Glyph are bound either to the item or, for the summary item, to the accordion's summary
 * properties. The tooltip logic waits for OnApplyTemplate: a locker taken in the constructor
 * blocks earlier calls until PART_Header is found and its Visibility is bound to the private
 * HeaderVisibility. Changes of Header, HeaderVisibility and AllowDefaultToolTip all rerun
 * UpdateDefaultToolTip, which keeps a flag of whether it set the tooltip itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Accordion {
	public class CollapsedItemDecorator : ItemPresenter {
		#region Static ctor
		/// <summary>
		/// Item changes rebind Header and Glyph, and AllowDefaultToolTip changes rerun the tooltip
		/// update. HeaderVisibility is private and serves only as the binding target for the header
		/// part's Visibility, so its change callback is how a template-driven hide reaches the
		/// tooltip logic.
		/// </summary>
		static CollapsedItemDecorator() {
			DependencyPropertyRegistrator<CollapsedItemDecorator>.New()
				.Register(x => x.Item, out ItemProperty, null,
					(d, e) => d.UpdateBindings(e.OldValue, e.NewValue))
				.Register(x => x.AllowDefaultToolTip, out AllowDefaultToolTipProperty, true, (d, e) => d.UpdateDefaultToolTip())
				.RegisterReadOnly(x => x.IsSummaryItemDecorator, out IsSummaryItemDecoratorPropertyKey, out IsSummaryItemDecoratorProperty, false)
				.OverrideDefaultStyleKey();
			HeaderVisibilityProperty = DependencyProperty.Register("HeaderVisibility", typeof(Visibility), typeof(CollapsedItemDecorator), new FrameworkPropertyMetadata(Visibility.Visible, (d, e) => ((CollapsedItemDecorator)d).OnHeaderVisibilityChanged()));
		}
		#region DependencyProperties
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty HeaderVisibilityProperty;
		Visibility HeaderVisibility {
			get { return (Visibility)GetValue(HeaderVisibilityProperty); }
			set { SetValue(HeaderVisibilityProperty, value); }
		}
		public static readonly DependencyProperty ItemProperty;
		public static readonly DependencyProperty AllowDefaultToolTipProperty;
		public static readonly DependencyProperty IsSummaryItemDecoratorProperty;
		static readonly DependencyPropertyKey IsSummaryItemDecoratorPropertyKey;
		#endregion
		#endregion
		#region public props 
		public object Item {
			get { return GetValue(ItemProperty); }
			set { SetValue(ItemProperty, value); }
		}
		public bool AllowDefaultToolTip {
			get { return (bool)GetValue(AllowDefaultToolTipProperty); }
			set { SetValue(AllowDefaultToolTipProperty, value); }
		}
		public bool IsSummaryItemDecorator {
			get { return (bool)GetValue(IsSummaryItemDecoratorProperty); }
			private set { SetValue(IsSummaryItemDecoratorPropertyKey, value); }
		}
		#endregion
		#region other
		/// <summary>
		/// True only while a value from SetToolTip is on the container, so UpdateDefaultToolTip
		/// clears only what it set and skips work when the tooltip is neither allowed nor applied.
		/// </summary>
		bool defaultToolTipApplied;
		Locker toolTipUpdateLocker;
		/// <summary>
		/// Starts locked so that property callbacks raised before the template exists leave
		/// tooltips alone.
		/// </summary>
		public CollapsedItemDecorator() {
			this.toolTipUpdateLocker = new Locker();
			this.toolTipUpdateLocker.Lock();
		}
		/// <summary>
		/// Order matters: the header part is found and bound before unlocking, and then one update
		/// catches up on changes that were ignored while locked.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateTemplateParts();
			toolTipUpdateLocker.Unlock();
			UpdateDefaultToolTip();
		}
		/// <summary>
		/// Drops the binding to the previous template's header part before looking up the new one,
		/// so a reapplied template does not leave HeaderVisibility tied to a stale element. With no
		/// PART_Header, no binding is set.
		/// </summary>
		void UpdateTemplateParts() {
			if (headerContainer != null) BindingOperations.ClearBinding(this, HeaderVisibilityProperty);
			GetHeaderContainer();
			if (headerContainer != null) BindingOperations.SetBinding(this, HeaderVisibilityProperty, new Binding(VisibilityProperty.Name) { Source = headerContainer, Mode = BindingMode.OneWay });
		}
		void OnHeaderVisibilityChanged() {
			UpdateDefaultToolTip();
		}
		protected override void OnHeaderChanged() {
			UpdateDefaultToolTip();
		}
		/// <summary>
		/// With AllowDefaultToolTip true and the header Collapsed, the container gets Header as its
		/// tooltip. When the header is Visible again, or AllowDefaultToolTip turns false while
		/// applied, the tooltip is cleared. Finding no container only resets the flag.
		/// </summary>
		void UpdateDefaultToolTip() {
			if(toolTipUpdateLocker.IsLocked || Accordion == null || (!defaultToolTipApplied && !AllowDefaultToolTip)) return;
			FrameworkElement container = GetContainer();
			if(container == null) {
				defaultToolTipApplied = false;
				return;
			}
			if(AllowDefaultToolTip && HeaderVisibility != Visibility.Visible) {
				SetToolTip(container, Header);
				return;
			}
			if(defaultToolTipApplied) ClearToolTip(container);
		}
		/// <summary>
		/// Summary items take their header and glyph from the accordion. Other items bind Glyph to
		/// the item's Glyph. Their Header binds to DisplayMemberPath on the item's Header, or else
		/// to the item's Header itself; for example, "Name" on an AccordionItem binds to
		/// Header.Name. With no Accordion yet, nothing is bound and IsSummaryItemDecorator keeps
		/// its value.
		/// </summary>
		void UpdateBindings(object oldItem, object newItem) {
			if (oldItem != null) {
				BindingOperations.ClearBinding(this, ItemPresenter.GlyphProperty);
				BindingOperations.ClearBinding(this, ItemPresenter.HeaderProperty);
			}
			if (newItem != null) {
				if(this.Accordion != null) {
					this.IsSummaryItemDecorator = AccordionHelper.IsSummaryItem(newItem, this.Accordion);
					if(this.IsSummaryItemDecorator) {
						BindingOperations.SetBinding(this, ItemPresenter.HeaderProperty, new Binding(AccordionControl.SummaryItemHeaderProperty.Name) { Source = this.Accordion, Mode = BindingMode.OneWay });
						BindingOperations.SetBinding(this, ItemPresenter.GlyphProperty, new Binding(AccordionControl.SummaryItemGlyphProperty.Name) { Source = this.Accordion, Mode = BindingMode.OneWay });
					} else {
						string path = IsMemberPathValid(newItem) ? View.Accordion.DisplayMemberPath : HeaderedItemsControl.HeaderProperty.Name;
						object source = IsMemberPathValid(newItem) ? ((AccordionItem)newItem).Header : newItem;
						BindingOperations.SetBinding(this, ItemPresenter.HeaderProperty, new Binding(path) { Source = source, Mode = BindingMode.OneWay });
						BindingOperations.SetBinding(this, ItemPresenter.GlyphProperty, new Binding(AccordionItem.GlyphProperty.Name) { Source = newItem, Mode = BindingMode.OneWay });
					}
				}
			}
		}
		/// <summary>
		/// The tooltip goes on the ListBoxEditItem found among the ancestors, not on this element.
		/// </summary>
		FrameworkElement GetContainer() {
			return LayoutHelper.FindAmongParents<ListBoxEditItem>(this, this.Accordion);
		}
		/// <summary>
		/// DisplayMemberPath applies only to AccordionItem instances. Callers reach this only after
		/// Accordion was checked, so View is set.
		/// </summary>
		bool IsMemberPathValid(object item) {
			return !string.IsNullOrEmpty(View.Accordion.DisplayMemberPath) && item is AccordionItem;
		}
		void SetToolTip(FrameworkElement element, object toolTip) {
			element.SetValue(FrameworkElement.ToolTipProperty, toolTip);
			defaultToolTipApplied = true;
		}
		void ClearToolTip(FrameworkElement element) {
			element.ClearValue(FrameworkElement.ToolTipProperty);
			defaultToolTipApplied = false;
		}
		#region CoerceHeader
		/// <summary>
		/// A UIElement can have only one visual parent, so an element header is copied through
		/// AccordionHelper.CloneUIElement. Any other value goes to the base, which returns it
		/// unchanged.
		/// </summary>
		protected override object CoerceHeader(object newValue) {
			if(newValue is UIElement)
				return AccordionHelper.CloneUIElement((UIElement)newValue);
			return base.CoerceHeader(newValue);
		}
		#endregion
		#endregion
	}
}
