/*
 * Keeps a split check button in a bar showing the tool picked from its popup menu. When
 * SelectedTool changes, the menu check item with the same tool id becomes the front item, and the
 * button's glyph, content, hint and key gesture are bound to it. The button is checked only while
 * the selected tool's id equals the front item's id. On load the front item is the matching item,
 * or else the first visible menu item. Checking the button also checks the front item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
namespace DevExpress.Garsator.Diagram.Native {
    public class BarToolsSelectorBehavior : Behavior<BarSplitCheckItem> {
        /// <summary>
        /// Registered with a null default, and each change goes to OnSelectedToolChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedToolProperty;
        static BarToolsSelectorBehavior() {
            DependencyPropertyRegistrator<BarToolsSelectorBehavior>.New()
                .Register(x => x.SelectedTool, out SelectedToolProperty, null, (d, e) => d.OnSelectedToolChanged(e.NewValue));
        }
        public BarToolsSelectorBehavior() {
            // Lets the behavior attach in the designer as well as at run time.
            InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWellAsNotInDesignMode);
        }
        public DiagramTool SelectedTool {
            get { return (DiagramTool)GetValue(SelectedToolProperty); }
            set { SetValue(SelectedToolProperty, value); }
        }
        /// <summary>
        /// The menu item the button currently mirrors. It is kept when the selected tool matches no
        /// item, so the button keeps its last face.
        /// </summary>
        BarCheckItem frontItem;
        IEnumerable<BarCheckItem> MenuItems {
            get {
                // Empty before attach. Otherwise the popup is cast to PopupMenu, and any item that
                // is not a BarCheckItem is skipped.
                return AssociatedObject == null
                    ? Enumerable.Empty<BarCheckItem>()
                    : ((PopupMenu)AssociatedObject.PopupControl.Popup).Items.Where(x => x is BarCheckItem).Cast<BarCheckItem>();
            }
        }
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject.CheckedChanged += AssociatedObjectCheckedChangedHandler;
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            // Removes the item bindings made by SetGlyphAndContent, along with any other bindings
            // on the button.
            BindingOperations.ClearAllBindings(AssociatedObject);
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            AssociatedObject.CheckedChanged -= AssociatedObjectCheckedChangedHandler;
        }
        void AssociatedObject_Loaded(object sender, RoutedEventArgs e) {
            // Falls back to the first visible menu item so the button has a glyph and text even
            // when no tool is selected or none matches.
            frontItem = FindItem() ?? MenuItems.FirstOrDefault(x => x.IsVisible);
            SetGlyphAndContent();
            OnCheckedChanged();
        }
        void AssociatedObjectCheckedChangedHandler(object sender, DevExpress.Garsator.Bars.ItemClickEventArgs e) {
            OnCheckedChanged();
        }
        void OnCheckedChanged() {
            if(AssociatedObject.IsChecked == true) {
                // Do does nothing when there is no front item.
                frontItem.Do(x => x.IsChecked = true);
            }
            // With gives null when SelectedTool is null. For example, a front item with id
            // "Pointer" and a selected tool with id "Pointer" leave the button checked, and any
            // other id unchecks it.
            AssociatedObject.IsChecked = Equals(GetToolId(frontItem), SelectedTool.With(x => x.ToolId));
        }
        static string GetToolId(BarCheckItem item) {
            if(item == null)
                return null;
            var itemToolBehavior = Interaction.GetBehaviors(item).OfType<BarItemToolBehavior>().FirstOrDefault();
            // The id comes from an attached BarItemToolBehavior when the item has one. Otherwise
            // it is read from a DiagramTool held in CommandParameter.
            return itemToolBehavior != null ? itemToolBehavior.Tool.With(x => x.ToolId) : ((DiagramTool)item.CommandParameter).ToolId;
        }
        void OnSelectedToolChanged(object newTool) {
            if(AssociatedObject == null)
                return;
            var item = FindItem();
            // With no match, the previous front item stays, but the button is still unchecked.
            frontItem = item ?? frontItem;
            SetGlyphAndContent();
            AssociatedObject.IsChecked = item != null;
        }
        BarCheckItem FindItem() {
            // Uses an ordinal, case-sensitive comparison, and the first matching item wins. A null
            // SelectedTool yields null.
            return SelectedTool.Return(x => MenuItems.FirstOrDefault(item => string.Equals(GetToolId(item), SelectedTool.ToolId, StringComparison.Ordinal)), () => null);
        }
        void SetGlyphAndContent() {
            if(frontItem != null) {
                // These are bindings, not copies, so later changes to the front item's glyph,
                // content, hint or gesture show on the button.
                AssociatedObject.SetBinding(BarItem.GlyphProperty, new Binding() { Source = frontItem, Path = new PropertyPath("Glyph") });
                AssociatedObject.SetBinding(BarItem.ContentProperty, new Binding() { Source = frontItem, Path = new PropertyPath("Content") });
                AssociatedObject.SetBinding(BarItem.HintProperty, new Binding() { Source = frontItem, Path = new PropertyPath(BarItem.HintProperty.Name) });
                AssociatedObject.SetBinding(BarItem.KeyGestureProperty, new Binding() { Source = frontItem, Path = new PropertyPath(BarItem.KeyGestureProperty.Name) });
            } else {
                // Without a front item, the button drops all its bindings.
                BindingOperations.ClearAllBindings(AssociatedObject);
            }
        }
    }
}
