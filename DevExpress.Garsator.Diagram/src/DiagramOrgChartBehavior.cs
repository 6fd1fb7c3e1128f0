/*
 * Configures org-chart data binding for a diagram through dependency properties, which are handed
 * to an OrgChartController built by CreateController and reached through the typed controller
 * property. A change to ChildrenPath, ChildrenSelector or ParentMember calls Refresh, a LayoutKind
 * change reapplies auto-layout, and a button-mode change notifies the controller; the depth and
 * empty-value properties have no change callbacks. Four hidden layout properties (margin, two
 * spacings, direction) replace the base layout with a tree layout once any of them gets a
 * non-default value source. Each connector gets a Connection holding the two linked data items as
 * its data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using System.ComponentModel;
using DevExpress.Diagram.Core.MVVM;
using DevExpress.Diagram.Core.Layout;
using DevExpress.Utils;

namespace DevExpress.Garsator.Diagram {
    [DiagramOrgChartControllerCustomBindingProperties]
    public class DiagramOrgChartBehavior : DiagramDataBindingBehaviorBase, IOrgChartBehavior {
        /// <summary>
        /// These four fields are assigned through the out parameters of the registrator at the end
        /// of the static constructor, not by DependencyProperty.Register.
        /// </summary>
        public static readonly DependencyProperty PageMarginProperty;
        public static readonly DependencyProperty HorizontalSpacingProperty;
        public static readonly DependencyProperty VerticalSpacingProperty;
        public static readonly DependencyProperty LayoutDirectionProperty;
        public static readonly DependencyProperty ChildrenPathProperty;
        public static readonly DependencyProperty ChildrenSelectorProperty;
        public static readonly DependencyProperty ParentMemberProperty;
        public static readonly DependencyProperty LayoutKindProperty;
        public static readonly DependencyProperty GenerationDepthProperty;
        public static readonly DependencyProperty ExpansionDepthProperty;
        public static readonly DependencyProperty ExpandSubordinatesButtonModeProperty;
        public static readonly DependencyProperty ParentMemberEmptyValueProperty;

        /// <summary>
        /// Hidden from designers and IntelliSense; its value is read only by the layout delegate
        /// built in GetApplyLayoutMethod.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public double PageMargin {
            get { return (double)GetValue(PageMarginProperty); }
            set { SetValue(PageMarginProperty, value); }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public double HorizontalSpacing {
            get { return (double)GetValue(HorizontalSpacingProperty); }
            set { SetValue(HorizontalSpacingProperty, value); }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public double VerticalSpacing {
            get { return (double)GetValue(VerticalSpacingProperty); }
            set { SetValue(VerticalSpacingProperty, value); }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Direction LayoutDirection {
            get { return (Direction)GetValue(LayoutDirectionProperty); }
            set { SetValue(LayoutDirectionProperty, value); }
        }
        static DiagramOrgChartBehavior() {
            // ChildrenPath, ChildrenSelector and ParentMember each call Refresh on every change,
            // so setting all three in turn calls Refresh three times.
            ChildrenPathProperty = DependencyProperty.Register("ChildrenPath", typeof(string), typeof(DiagramOrgChartBehavior), new PropertyMetadata(null, (d, e) => ((DiagramOrgChartBehavior)d).Refresh()));
            ChildrenSelectorProperty = DependencyProperty.Register("ChildrenSelector", typeof(IChildrenSelector), typeof(DiagramOrgChartBehavior), new PropertyMetadata(null, (d, e) => ((DiagramOrgChartBehavior)d).Refresh()));
            ParentMemberProperty = DependencyProperty.Register("ParentMember", typeof(string), typeof(DiagramOrgChartBehavior), new PropertyMetadata(null, (d, e) => ((DiagramOrgChartBehavior)d).Refresh()));
            // A LayoutKind change goes straight to the controller's auto-layout with origin
            // GeneratedWhenReloadingData instead of calling Refresh.
            LayoutKindProperty = DependencyProperty.Register("LayoutKind", typeof(DiagramLayoutKind), typeof(DiagramOrgChartBehavior), new PropertyMetadata(DiagramLayoutKind.Tree, (d, e) => ((DiagramOrgChartBehavior)d).controller.ApplyAutoLayout(CustomLayoutOrigin.GeneratedWhenReloadingData)));
            // Both depths default to -1 and have no change callback, so changing either one does
            // not by itself call Refresh or relayout.
            GenerationDepthProperty = DependencyProperty.Register("GenerationDepth", typeof(int), typeof(DiagramOrgChartBehavior), new PropertyMetadata(-1));
            ExpansionDepthProperty = DependencyProperty.Register("ExpansionDepth", typeof(int), typeof(DiagramOrgChartBehavior), new PropertyMetadata(-1));
            ExpandSubordinatesButtonModeProperty = DependencyProperty.Register("ExpandSubordinatesButtonMode", typeof(ExpandSubordinatesButtonMode), typeof(DiagramOrgChartBehavior), new PropertyMetadata(ExpandSubordinatesButtonMode.OnlyForCollapsed, (d, e) => ((DiagramOrgChartBehavior)d).controller.OnExpandSubordinatesButtonModeChanged()));
            // Defaults to null and, like the depths, has no change callback.
            ParentMemberEmptyValueProperty = DependencyProperty.Register("ParentMemberEmptyValue", typeof(object), typeof(DiagramOrgChartBehavior), new PropertyMetadata(null));

            // Registers the four layout properties with defaults of margin 0, spacings 40 and
            // direction Down.
            DependencyPropertyRegistrator<DiagramOrgChartBehavior>.New()
                .Register(x => x.PageMargin, out PageMarginProperty, 0.0)
                .Register(x => x.HorizontalSpacing, out HorizontalSpacingProperty, 40.0)
                .Register(x => x.VerticalSpacing, out VerticalSpacingProperty, 40.0)
                .Register(x => x.LayoutDirection, out LayoutDirectionProperty, Direction.Down);
        }
        /// <summary>
        /// Picks the layout routine from where the four layout values come from, not from what they
        /// are. If any of them comes from a source other than its registered default (local value,
        /// style, binding and so on), it returns a tree layout built from all four; otherwise it
        /// uses the base routine. For example, setting HorizontalSpacing explicitly to 40, the same
        /// as its default, still switches to the tree layout.
        /// </summary>
        protected override Action<IDiagramControl, System.Collections.Generic.IEnumerable<IDiagramItem>> GetApplyLayoutMethod() {
            var properties = new[] { PageMarginProperty, HorizontalSpacingProperty, VerticalSpacingProperty, LayoutDirectionProperty };
            if(properties.Any(x => DependencyPropertyHelper.GetValueSource(this, x).BaseValueSource != BaseValueSource.Default)) {
                return (diagram, items) => {
                    // The properties are read when the returned delegate runs, so later value
                    // changes are picked up. The tree-or-base choice, however, is fixed when
                    // GetApplyLayoutMethod is called.
                    var settings = new TreeLayoutSettings(HorizontalSpacing, VerticalSpacing, LayoutDirection.ToLayoutDirection());
                    // SplitToConnectedComponentsMode.None asks for no split into connected
                    // components, and PageMargin is wrapped in a ThicknessInfo.
                    diagram.ApplyTreeLayoutCore(settings, SplitToConnectedComponentsMode.None, new ThicknessInfo(PageMargin));
                };
            }
            return base.GetApplyLayoutMethod();
        }


        /// <summary>
        /// Typed view of the base class's controller; the cast relies on that controller being the
        /// OrgChartController made by CreateController.
        /// </summary>
        OrgChartController controller {
            get { return (OrgChartController)base.controller; }
        }

        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ChildrenPath"), DiagramCategory(DiagramCategory.Data)]
        public string ChildrenPath {
            get { return (string)GetValue(ChildrenPathProperty); }
            set { SetValue(ChildrenPathProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ChildrenSelector"), Browsable(false)]
        public IChildrenSelector ChildrenSelector {
            get { return (IChildrenSelector)GetValue(ChildrenSelectorProperty); }
            set { SetValue(ChildrenSelectorProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ParentMember"),
         DiagramCategory(DiagramCategory.Data), TypeConverter(typeof(OrgChartBehaviorDataMemberConverter))]
        public string ParentMember {
            get { return (string)GetValue(ParentMemberProperty); }
            set { SetValue(ParentMemberProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,LayoutKind"), DiagramCategory(DiagramCategory.Layout)]
        public DiagramLayoutKind LayoutKind {
            get { return (DiagramLayoutKind)GetValue(LayoutKindProperty); }
            set { SetValue(LayoutKindProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,GenerationDepth"), DiagramCategory(DiagramCategory.Data)]
        public int GenerationDepth {
            get { return (int)GetValue(GenerationDepthProperty); }
            set { SetValue(GenerationDepthProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ExpansionDepth"), DiagramCategory(DiagramCategory.Data)]
        public int ExpansionDepth {
            get { return (int)GetValue(ExpansionDepthProperty); }
            set { SetValue(ExpansionDepthProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ExpandSubordinatesButtonMode"), DiagramCategory(DiagramCategory.Data)]
        public ExpandSubordinatesButtonMode ExpandSubordinatesButtonMode {
            get { return (ExpandSubordinatesButtonMode)GetValue(ExpandSubordinatesButtonModeProperty); }
            set { SetValue(ExpandSubordinatesButtonModeProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramOrgChartBehavior,ParentMemberEmptyValue"), DiagramCategory(DiagramCategory.Data)]
        public object ParentMemberEmptyValue {
            get { return GetValue(ParentMemberEmptyValueProperty); }
            set { SetValue(ParentMemberEmptyValueProperty, value); }
        }

        static void FixPropertyValues() {
        }

        /// <summary>
        /// Factory for the base class's controller; it passes this behavior to the new
        /// OrgChartController.
        /// </summary>
        internal override DataBindingControllerBase CreateController() {
            return new OrgChartController(this);
        }
        /// <summary>
        /// Wraps the two linked data items in a Connection that serves as the connector's data
        /// context; on this path DataItem stays null.
        /// </summary>
        object IOrgChartBehavior.CreateConnectorDataContext(object from, object to) {
            return new Connection(from, to);
        }
    }

    /// <summary>
    /// Link between two data items, with an optional DataItem; all setters are private, so the
    /// values are fixed at construction.
    /// </summary>
    public class Connection : ImmutableObject {
        public Connection(object from, object to) {
            From = from;
            To = to;
        }
        /// <summary>
        /// Chains to the two-argument constructor to set From and To, then stores the data item as
        /// well.
        /// </summary>
        public Connection(object dataItem, object from, object to)
            : this(from, to) {
            DataItem = dataItem;
        }
        public object DataItem { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
    }
}
