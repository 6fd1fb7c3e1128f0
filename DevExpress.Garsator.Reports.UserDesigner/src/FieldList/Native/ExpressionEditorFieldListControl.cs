/*
 * A WPF templated control for a field list that holds its nodes, its click and double-click
 * commands, its selected node and its child-node selector in dependency properties. These
 * properties are registered in the static constructor, which also overrides the default style key,
 * so the control's look comes from a theme style keyed to this type. When the template is applied,
 * the control looks up the part named PART_TreeList and keeps it in TreeList. The CLR properties
 * only forward to GetValue and SetValue, so bindings and styles that set the dependency properties
 * bypass them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Core.Serialization;


namespace DevExpress.Garsator.Reports.UserDesigner.FieldList.Native {
    public class ExpressionEditorFieldListControl : Control {
        /// <summary>
        /// Registers the five properties and the default style key once per type, before any
        /// instance exists. The static readonly fields are filled through the out arguments.
        /// </summary>
        static ExpressionEditorFieldListControl() {
            DependencyPropertyRegistrator<ExpressionEditorFieldListControl>.New()
                .Register(d => d.Nodes, out NodesProperty, null)
                .Register(d => d.NodesDoubleClickCommand, out NodesDoubleClickCommandProperty, default(ICommand<FieldListNodeBase>))
                .Register(d => d.NodesClickCommand, out NodesClickCommandProperty, default(ICommand<FieldListNodeBase>))
                .Register(d => d.SelectedItem, out SelectedItemProperty, null)
                .Register(d => d.ChildNodesSelector, out ChildNodesSelectorProperty, default(IChildNodesSelector))
                .OverrideDefaultStyleKey();
        }

        /// <summary>
        /// Each field is assigned only by the registrator in the static constructor.
        /// </summary>
        public static readonly DependencyProperty NodesProperty;
        public static readonly DependencyProperty NodesDoubleClickCommandProperty;
        public static readonly DependencyProperty NodesClickCommandProperty;
        public static readonly DependencyProperty SelectedItemProperty;
        public static readonly DependencyProperty ChildNodesSelectorProperty;

        /// <summary>
        /// Null until OnApplyTemplate runs. It stays null if the template has no PART_TreeList part
        /// or that part is not a ReportDesignerFieldListControl.
        /// </summary>
        internal ReportDesignerFieldListControl TreeList { get; private set; }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The "as" cast yields null instead of throwing when the part is missing or has
            // another type, so callers must check TreeList for null.
            TreeList = GetTemplateChild("PART_TreeList") as ReportDesignerFieldListControl;
        }

        public IEnumerable<FieldListNodeBase> Nodes {
            get {
                return (IEnumerable<FieldListNodeBase>)GetValue(NodesProperty);
            }
            set {
                SetValue(NodesProperty, value);
            }
        }

        public ICommand<FieldListNodeBase> NodesDoubleClickCommand {
            get {
                return (ICommand<FieldListNodeBase>)GetValue(NodesDoubleClickCommandProperty);
            }
            set {
                SetValue(NodesDoubleClickCommandProperty, value);
            }
        }

        public ICommand<FieldListNodeBase> NodesClickCommand {
            get {
                return (ICommand<FieldListNodeBase>)GetValue(NodesClickCommandProperty);
            }
            set {
                SetValue(NodesClickCommandProperty, value);
            }
        }

        public FieldListNodeBase SelectedItem {
            get {
                return (FieldListNodeBase)GetValue(SelectedItemProperty);
            }
            set {
                SetValue(SelectedItemProperty, value);
            }
        }

        public IChildNodesSelector ChildNodesSelector {
            get {
                return (IChildNodesSelector)GetValue(ChildNodesSelectorProperty);
            }
            set {
                SetValue(ChildNodesSelectorProperty, value);
            }
        }
    }
}
