/*
 * Builds diagram items and connectors from a data source once attached to a WPF DiagramControl, by
 * handing the work to a data-binding controller that a derived class supplies through
 * CreateController. Attach, detach, BeginInit/EndInit and Refresh are forwarded to that
 * controller. The controller calls back through IDataBindingBehaviorBase to have items, connectors
 * and styles made from the configured templates, selectors and ItemContainerStyle, and to raise
 * the public generation events. Almost every property change triggers Refresh, which repopulates
 * the diagram. ItemsSource and EnableNotificationToSource instead notify the controller directly.
 */
using DevExpress.Data;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.Design.DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
namespace DevExpress.Garsator.Diagram {
    [DataAccessMetadata("All", SupportedProcessingModes = "Simple", Platform = "Wpf"), UniqueBehaviorType]
    public abstract class DiagramDataBindingBehaviorBase : Behavior<DiagramControl>, IDataBindingBehaviorBase, ISupportInitialize {
        /// <summary>
        /// Registered in the static constructor rather than by field initializers; each of these
        /// six properties defaults to null and calls Refresh on change.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty;
        public static readonly DependencyProperty ItemTemplateSelectorProperty;
        public static readonly DependencyProperty ItemContainerStyleProperty;
        public static readonly DependencyProperty ConnectorTemplateProperty;
        public static readonly DependencyProperty ConnectorTemplateSelectorProperty;
        public static readonly DependencyProperty TemplateDiagramProperty;
        /// <summary>
        /// One store for all of this class's events, keyed by the static event-key objects below,
        /// so handler storage is only allocated for events that actually get subscribers.
        /// </summary>
        internal readonly EventHandlerList Events = new EventHandlerList();
        /// <summary>
        /// Created once in the constructor and used by every forwarding method; the interface
        /// callbacks below are how it reaches back into this behavior.
        /// </summary>
        protected readonly DataBindingControllerBase controller;
        /// <summary>
        /// Called from the base constructor, so it runs before any derived constructor body; an
        /// override must not rely on derived fields that a constructor sets.
        /// </summary>
        internal abstract DataBindingControllerBase CreateController();
        static DiagramDataBindingBehaviorBase() {
            // The registrator pairs each CLR property expression with its DependencyProperty
            // field; the trailing lambda is the change callback, so changing any template,
            // selector, container style or template diagram repopulates the diagram.
            DependencyPropertyRegistrator<DiagramDataBindingBehaviorBase>.New().Register(x => x.ItemTemplate, out ItemTemplateProperty, null, x => x.Refresh()).Register(x => x.ItemTemplateSelector, out ItemTemplateSelectorProperty, null, x => x.Refresh())
                .Register(x => x.ItemContainerStyle, out ItemContainerStyleProperty, null, x => x.Refresh()).Register(x => x.ConnectorTemplate, out ConnectorTemplateProperty, null, x => x.Refresh()).Register(x => x.ConnectorTemplateSelector, out ConnectorTemplateSelectorProperty, null, x => x.Refresh())
                .Register(x => x.TemplateDiagram, out TemplateDiagramProperty, null, x => x.Refresh());
        }
        /// <summary>
        /// Returns an untyped style whose only setter puts the given object into DataContext, so
        /// bindings inside a loaded template resolve against the data item or Connection.
        /// </summary>
        static System.Windows.Style CreateStyle(object dataContext) {
            System.Windows.Style result = new System.Windows.Style();
            result.Setters.Add(new Setter(FrameworkElement.DataContextProperty, dataContext));
            return result;
        }
        /// <summary>
        /// Instantiates the template's root element and, only when that root implements
        /// IDiagramItem, builds a DataContext style merged with ItemContainerStyle; for any other
        /// root the style half of the tuple is null, because With returns null on a null source.
        /// </summary>
        Tuple<DependencyObject, IDiagramItemStyle> TryCreateSelfHostedItem(DataTemplate template, object dataItem) {
            var createdItem = template.LoadContent();
            var itemStyle = (createdItem as IDiagramItem)
                .With(x => {
                    var style = CreateStyle(dataItem);
                    AddItemContainerStyle(ref style);
                    return style.AsItemStyle();
                });
            return Tuple.Create(createdItem, itemStyle);
        }
        /// <summary>
        /// Remembers, per template, the type of the root element its content produced. The first
        /// call records it. Later calls check it before loading content. The table holds templates
        /// weakly, so entries do not keep discarded templates alive.
        /// </summary>
        System.Runtime.CompilerServices.ConditionalWeakTable<DataTemplate, Type> templateToTypesMap = new System.Runtime.CompilerServices.ConditionalWeakTable<DataTemplate, Type>();
        public DiagramDataBindingBehaviorBase() {
            // Refresh can execute only while CanRefresh is true; SetCanRefresh keeps the command's
            // state in step with it.
            RefreshCommand = new DelegateCommand(() => Refresh(), () => CanRefresh, false);
            controller = CreateController();
        }
        #region IDataBindingBehaviorBase
        IDiagramControl IDataBindingBehaviorBase.Diagram { get { return AssociatedObject; } }
        IDiagramControl Diagram { get { return AssociatedObject; } }
        protected override void OnAttached() {
            base.OnAttached();
            // The controller's attach work is deferred until the diagram has loaded; if it already
            // has, it runs at once.
            if(AssociatedObject.IsLoaded)
                controller.OnAttached();
            else
                AssociatedObject.Loaded += AssociatedObject_Loaded;
        }
        void AssociatedObject_Loaded(object sender, RoutedEventArgs e) {
            // Unsubscribing first makes the deferred attach run exactly once, even if the control
            // is unloaded and loaded again.
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            controller.OnAttached();
        }
        protected override void OnDetaching() {
            // Removing the handler here covers a behavior detached before the diagram ever loaded,
            // which would otherwise leave a pending attach on a detached control.
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            controller.OnDetaching();
            base.OnDetaching();
        }
        /// <summary>
        /// Both calls are forwarded unchanged, so property changes between them can be batched by
        /// the controller instead of each one repopulating at once.
        /// </summary>
        public void BeginInit() { controller.BeginInit(); }
        public void EndInit() { controller.EndInit(); }
        /// <summary>
        /// Null by default, meaning no layout method; derived behaviors override this to provide
        /// one.
        /// </summary>
        protected virtual Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod() { return null; }
        /// <summary>
        /// Picks a template for the data item and returns null when neither the selector nor
        /// ItemTemplate gives one. A template whose content is a DiagramItem is loaded as the item
        /// itself with a DataContext style. Any other template is used as the ContentTemplate of a
        /// DiagramContentItem.
        /// </summary>
        ItemStylePair<DevExpress.Diagram.Core.IDiagramItem> CreateItem(object dataItem) {
            DataTemplate dataTemplate = ChooseTemplate(dataItem, ItemTemplate, ItemTemplateSelector);
            if(dataTemplate == null)
                return null;
            Type templateContType;
            // A known template skips the trial load when its content is not a DiagramItem and goes
            // straight to a content item.
            if(templateToTypesMap.TryGetValue(dataTemplate, out templateContType)) {
                if(typeof(DiagramItem).IsAssignableFrom(templateContType)) {
                    return TryCreateSelfHostedItem(dataTemplate, dataItem)
                        .With(x => ((IDiagramItem)x.Item1).WithStyle(x.Item2));
                } else
                    return CreateContentItem(dataItem);
            } else {
                // The first use of a template must load its content once just to learn the root
                // type; when that root is not a DiagramItem the loaded element is dropped and a
                // content item is built instead.
                var createResult = TryCreateSelfHostedItem(dataTemplate, dataItem);
                templateToTypesMap.Add(dataTemplate, createResult.Item1.GetType());
                if(createResult.Item1 is DiagramItem)
                    return createResult
                        .With(x => ((IDiagramItem)x.Item1).WithStyle(x.Item2));
                else
                    return CreateContentItem(dataItem);
            }
        }
        /// <summary>
        /// The data item and its two endpoints are wrapped in one Connection, which serves both as
        /// the object passed to the selector and as the connector's DataContext.
        /// </summary>
        ItemStylePair<IDiagramConnector> CreateConnector(object dataItem, object fromDataItem, object toDataItem) {
            var connection = new Connection(dataItem, fromDataItem, toDataItem);
            var dataTemplate = ChooseTemplate(connection, ConnectorTemplate, ConnectorTemplateSelector);
            // A template whose root is not an IDiagramConnector yields null, as does a missing
            // template.
            if (dataTemplate != null)
                return (dataTemplate.LoadContent() as IDiagramConnector)
                    .With(x => x.WithStyle(CreateStyle(connection).AsItemStyle()));
            return null;
        }
        /// <summary>
        /// Wraps the data item in a DiagramContentItem via a style: Content is the data item, and
        /// ItemTemplate and ItemTemplateSelector, when set, render it; the style is then merged
        /// with ItemContainerStyle.
        /// </summary>
        ItemStylePair<IDiagramItem> CreateContentItem(object dataItem) {
            Style style = new Style(typeof(DiagramContentItem));
            style.Setters.Add(new Setter(DiagramContentItem.ContentProperty, dataItem));
            if(ItemTemplate != null)
                style.Setters.Add(new Setter(DiagramContentItem.ContentTemplateProperty, ItemTemplate));
            if(ItemTemplateSelector != null)
                style.Setters.Add(new Setter(DiagramContentItem.ContentTemplateSelectorProperty, ItemTemplateSelector));
            AddItemContainerStyle(ref style);
            DevExpress.Diagram.Core.IDiagramItem newItem = new DiagramContentItem();
            var styledItem = newItem.WithStyle(style.AsItemStyle());
            return styledItem;
        }
        /// <summary>
        /// Replaces the caller's style with the merge of it and ItemContainerStyle; when no
        /// container style is set the style is left unchanged.
        /// </summary>
        void AddItemContainerStyle(ref System.Windows.Style style) {
            if(ItemContainerStyle != null) {
                style = DiagramThemeHelper.CreateMergedStyle(null, style, ItemContainerStyle);
            }
        }
        System.Windows.DataTemplate ChooseTemplate(object dataItem, System.Windows.DataTemplate template, DataTemplateSelector selector) {
            // The selector wins whenever it returns a template; a null selector or a null result
            // falls back to the plain template. For example, with no selector and ItemTemplate
            // set, ItemTemplate is used.
            return selector.With(x => x.SelectTemplate(dataItem, AssociatedObject))
                ?? template;
        }
        IDiagramControl IDataBindingBehaviorBase.TemplateDiagram { get { return TemplateDiagram; } }
        IDiagramControl IDataBindingBehaviorBase.CreateDiagram() { return new DiagramControl(); }
        /// <summary>
        /// Used for plain shapes: the shape's Content is bound to the data item itself, and
        /// ItemContainerStyle is merged in as for other items.
        /// </summary>
        IDiagramItemStyle IDataBindingBehaviorBase.GetSimpleItemStyle(object dataItem) {
            var result = new System.Windows.Style();
            result.Setters.Add(new Setter(DiagramShape.ContentProperty, new Binding { Source = dataItem }));
            AddItemContainerStyle(ref result);
            return result.AsItemStyle();
        }
        IDiagramItemStyle IDataBindingBehaviorBase.CreateDataContextStyle(object dataItem) { return CreateStyle(dataItem).AsItemStyle(); }
        ItemStylePair<IDiagramItem> IDataBindingBehaviorBase.CreateItem(object dataItem) { return CreateItem(dataItem); }
        ItemStylePair<IDiagramConnector> IDataBindingBehaviorBase.CreateConnector(object dataItem, object fromDataItem, object toDataItem) { return CreateConnector(dataItem, fromDataItem, toDataItem); }
        Action<IDiagramControl, IEnumerable<IDiagramItem>> IDataBindingBehaviorBase.GetApplyLayoutMethod() { return GetApplyLayoutMethod(); }
        /// <summary>
        /// Population waits until the diagram is loaded; the diagram is cast to a WPF Control to
        /// read IsLoaded.
        /// </summary>
        bool IDataBindingBehaviorBase.ReadyToPopulateItems(IDiagramControl diagram) { return ((System.Windows.Controls.Control)diagram).IsLoaded; }
        /// <summary>
        /// Every refresh is a full repopulation by the controller; property callbacks in this class
        /// route here.
        /// </summary>
        public void Refresh() { controller.PopulateDiagram(); }
        public ICommand RefreshCommand { get; private set; }
        /// <summary>
        /// Only the controller changes CanRefresh; raising CanExecuteChanged right after lets bound
        /// buttons and menu items re-query RefreshCommand.
        /// </summary>
        void IDataBindingBehaviorBase.SetCanRefresh(bool canRefresh) {
            this.CanRefresh = canRefresh;
            ((DelegateCommand)RefreshCommand).RaiseCanExecuteChanged();
        }
        #endregion
        [Description("Gets or sets a template that defines the presentation of diagram items representing data objects. This is a dependency property.")]
        public System.Windows.DataTemplate ItemTemplate
        {
            get { return (System.Windows.DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        [Description("Gets or sets an object that chooses a diagram item template based on custom logic. This is a dependency property.")]
        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
        [Description("Specifies the style that is applied to the container element generated for each item. This is a dependency property.")]
        public System.Windows.Style ItemContainerStyle
        {
            get { return (System.Windows.Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }
        [Description("Gets or sets a template that defines the presentation of connectors. This is a dependency property.")]
        public System.Windows.DataTemplate ConnectorTemplate
        {
            get { return (System.Windows.DataTemplate)GetValue(ConnectorTemplateProperty); }
            set { SetValue(ConnectorTemplateProperty, value); }
        }
        [Description("Gets or sets an object that chooses a connector template based on custom logic. This is a dependency property.")]
        public DataTemplateSelector ConnectorTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ConnectorTemplateSelectorProperty); }
            set { SetValue(ConnectorTemplateSelectorProperty, value); }
        }
        [Description("Gets or sets the diagram whose settings are used to generate the diagram from the data source. This is a dependency property.")]
        public DiagramControl TemplateDiagram
        {
            get { return (DiagramControl)GetValue(TemplateDiagramProperty); }
            set { SetValue(TemplateDiagramProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,KeyMember")]
        [DevExpress.Diagram.Core.DiagramCategory(DiagramCategory.Data)]
        [TypeConverter(typeof(DevExpress.Diagram.Core.Native.OrgChartBehaviorDataMemberConverter))]
        public string KeyMember
        {
            get { return (string)GetValue(KeyMemberProperty); }
            set { SetValue(KeyMemberProperty, value); }
        }
        /// <summary>
        /// Registered with a field initializer, unlike the template properties; a change also
        /// triggers Refresh.
        /// </summary>
        public static readonly DependencyProperty KeyMemberProperty =
                 DependencyProperty.Register("KeyMember", typeof(string), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(null, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DiagramCategory(DiagramCategory.Data)]
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,ItemsSource")]
        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Changing the source goes to the controller's own handler instead of Refresh, so the
        /// controller decides how to react to the new source.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
                DependencyProperty.Register("ItemsSource", typeof(object), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(null, (d, e) => ((DiagramDataBindingBehaviorBase)d).controller.OnItemsSourceChanged()));
        [DiagramCategory(DiagramCategory.Behavior)]
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,ClearExistingItems")]
        public bool ClearExistingItems
        {
            get { return (bool)GetValue(ClearExistingItemsProperty); }
            set { SetValue(ClearExistingItemsProperty, value); }
        }
        /// <summary>
        /// Defaults to true; toggling it repopulates the diagram.
        /// </summary>
        public static readonly DependencyProperty ClearExistingItemsProperty =
                DependencyProperty.Register("ClearExistingItems", typeof(bool), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(true, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,ConnectorsZOrder")]
        [DiagramCategory(DiagramCategory.Behavior)]
        public ConnectorsZOrder ConnectorsZOrder
        {
            get { return (ConnectorsZOrder)GetValue(ConnectorsZOrderProperty); }
            set { SetValue(ConnectorsZOrderProperty, value); }
        }
        /// <summary>
        /// Connectors are placed at the bottom unless changed; a change repopulates.
        /// </summary>
        public static readonly DependencyProperty ConnectorsZOrderProperty =
            DependencyProperty.Register("ConnectorsZOrder", typeof(ConnectorsZOrder), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(ConnectorsZOrder.Bottom, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,ItemsPath")]
        [DiagramCategory(DiagramCategory.Data)]
        public string ItemsPath
        {
            get { return (string)GetValue(ItemsPathProperty); }
            set { SetValue(ItemsPathProperty, value); }
        }
        public static readonly DependencyProperty ItemsPathProperty =
            DependencyProperty.Register("ItemsPath", typeof(string), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(null, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,ItemsSelector")]
        [DiagramCategory(DiagramCategory.Data)]
        public IChildrenSelector ItemsSelector
        {
            get { return (IChildrenSelector)GetValue(ItemsSelectorProperty); }
            set { SetValue(ItemsSelectorProperty, value); }
        }
        public static readonly DependencyProperty ItemsSelectorProperty =
            DependencyProperty.Register("ItemsSelector", typeof(IChildrenSelector), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(null, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,KeySelector")]
        [DiagramCategory(DiagramCategory.Data)]
        public IKeySelector KeySelector
        {
            get { return (IKeySelector)GetValue(KeySelectorProperty); }
            set { SetValue(KeySelectorProperty, value); }
        }
        public static readonly DependencyProperty KeySelectorProperty =
            DependencyProperty.Register("KeySelector", typeof(IKeySelector), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(null, (d, e) => ((DiagramDataBindingBehaviorBase)d).Refresh()));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,EnableNotificationToSource")]
        [DiagramCategory(DiagramCategory.Data)]
        public bool EnableNotificationToSource
        {
            get { return (bool)GetValue(EnableNotificationToSourceProperty); }
            set { SetValue(EnableNotificationToSourceProperty, value); }
        }
        /// <summary>
        /// Defaults to true; a change only notifies the controller and does not repopulate.
        /// </summary>
        public static readonly DependencyProperty EnableNotificationToSourceProperty =
            DependencyProperty.Register("EnableNotificationToSource", typeof(bool), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(true, (d, e) => ((DiagramDataBindingBehaviorBase)d).controller.OnNotificationToSourceChanged()));
        /// <summary>
        /// Read-only dependency property: outside code can read and bind CanRefresh but cannot set
        /// it, since only the private key can write the value.
        /// </summary>
        private static readonly DependencyPropertyKey CanRefreshPropertyKey =
            DependencyProperty.RegisterReadOnly("CanRefresh", typeof(bool), typeof(DiagramDataBindingBehaviorBase), new PropertyMetadata(false));
        [DXDescription("DevExpress.Garsator.Diagram.DiagramDataBindingBehaviorBase,CanRefresh")]
        [System.ComponentModel.Browsable(false)]
        public bool CanRefresh {
            get { return (bool)GetValue(CanRefreshProperty); }
            private set { SetValue(CanRefreshPropertyKey, value); }
        }
        public static readonly DependencyProperty CanRefreshProperty = CanRefreshPropertyKey.DependencyProperty;
        static void FixPropertyValues() {
        }
        /// <summary>
        /// Each static key object identifies one event's slot in Events; the same pattern repeats
        /// for every event below.
        /// </summary>
        static readonly object GenerateItemEvent = new object();
        public event EventHandler<DiagramGenerateItemEventArgs> GenerateItem
        {
            add { Events.AddHandler(GenerateItemEvent, value); }
            remove { Events.RemoveHandler(GenerateItemEvent, value); }
        }
        /// <summary>
        /// Events[key] returns the combined delegate for that key, or null when nobody has
        /// subscribed, in which case nothing is raised.
        /// </summary>
        protected virtual void OnGenerateItem(DiagramGenerateItemEventArgs e) { System.EventHandler<DiagramGenerateItemEventArgs> handler = (System.EventHandler<DiagramGenerateItemEventArgs>)Events[GenerateItemEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Handlers receive the item in its platform form and may replace it through the event
        /// args; the ref parameter hands whatever they leave back to the controller in core form.
        /// </summary>
        void IDataBindingBehaviorBase.RaiseGenerateItem(ref IDiagramItem item, object dataObject, DataBindingControllerBase controller) {
            var eventArgs = new DiagramGenerateItemEventArgs(item.ToPlatformItem(), dataObject, controller);
            OnGenerateItem(eventArgs);
            item = eventArgs.Item.ToCoreItem();
        }
        static readonly object UpdateItemEvent = new object();
        public event EventHandler<DiagramUpdateItemEventArgs> UpdateItem
        {
            add { Events.AddHandler(UpdateItemEvent, value); }
            remove { Events.RemoveHandler(UpdateItemEvent, value); }
        }
        protected virtual void OnUpdateItem(DiagramUpdateItemEventArgs e) { System.EventHandler<DiagramUpdateItemEventArgs> handler = (System.EventHandler<DiagramUpdateItemEventArgs>)Events[UpdateItemEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Notification only: nothing from the event args flows back to the controller.
        /// </summary>
        void IDataBindingBehaviorBase.RaiseUpdateItem(IDiagramItem item, object dataObject) {
            var eventArgs = new DiagramUpdateItemEventArgs(item.ToPlatformItem(), dataObject);
            OnUpdateItem(eventArgs);
        }
        static readonly object GenerateConnectorEvent = new object();
        public event EventHandler<DiagramGenerateConnectorEventArgs> GenerateConnector
        {
            add { Events.AddHandler(GenerateConnectorEvent, value); }
            remove { Events.RemoveHandler(GenerateConnectorEvent, value); }
        }
        protected virtual void OnGenerateConnector(DiagramGenerateConnectorEventArgs e) { System.EventHandler<DiagramGenerateConnectorEventArgs> handler = (System.EventHandler<DiagramGenerateConnectorEventArgs>)Events[GenerateConnectorEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Same round trip as item generation: a handler can swap the connector, and the
        /// replacement is written back through the ref parameter.
        /// </summary>
        void IDataBindingBehaviorBase.RaiseGenerateConnector(ref IDiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller) {
            var eventArgs = new DiagramGenerateConnectorEventArgs(connector.ToPlatformConnector(), dataObject, from, to, controller);
            OnGenerateConnector(eventArgs);
            connector = eventArgs.Connector.ToCoreConnector();
        }
        static readonly object UpdateConnectorEvent = new object();
        public event EventHandler<DiagramUpdateConnectorEventArgs> UpdateConnector
        {
            add { Events.AddHandler(UpdateConnectorEvent, value); }
            remove { Events.RemoveHandler(UpdateConnectorEvent, value); }
        }
        protected virtual void OnUpdateConnector(DiagramUpdateConnectorEventArgs e) { System.EventHandler<DiagramUpdateConnectorEventArgs> handler = (System.EventHandler<DiagramUpdateConnectorEventArgs>)Events[UpdateConnectorEvent]; if(handler != null) handler(this, e); }
        void IDataBindingBehaviorBase.RaiseUpdateConnector(IDiagramConnector connector, object dataObject, object from, object to) {
            var eventArgs = new DiagramUpdateConnectorEventArgs(connector.ToPlatformConnector(), dataObject, from, to);
            OnUpdateConnector(eventArgs);
        }
        static readonly object CustomLayoutItemsEvent = new object();
        public event EventHandler<DiagramCustomLayoutItemsEventArgs> CustomLayoutItems
        {
            add { Events.AddHandler(CustomLayoutItemsEvent, value); }
            remove { Events.RemoveHandler(CustomLayoutItemsEvent, value); }
        }
        protected virtual void OnCustomLayoutItems(DiagramCustomLayoutItemsEventArgs e) { System.EventHandler<DiagramCustomLayoutItemsEventArgs> handler = (System.EventHandler<DiagramCustomLayoutItemsEventArgs>)Events[CustomLayoutItemsEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Handlers get the items, connectors, the origin of the layout request and the default
        /// layout action; setting Handled reports to the controller that the handlers have taken
        /// care of the layout.
        /// </summary>
        HandledEventResult IDataBindingBehaviorBase.RaiseCustomLayoutItems(IEnumerable<IDiagramItem> items, IEnumerable<IDiagramConnector> connectors, CustomLayoutOrigin reason, Action defaultLayoutAction) {
            var eventArgs = new DiagramCustomLayoutItemsEventArgs(items.ToPlatformItems(), connectors, reason, defaultLayoutAction);
            OnCustomLayoutItems(eventArgs);
            return eventArgs.Handled ? HandledEventResult.True : HandledEventResult.False;
        }
        static readonly object ItemsGeneratedEvent = new object();
        public event EventHandler<DiagramItemsGeneratedEventArgs> ItemsGenerated
        {
            add { this.Events.AddHandler(ItemsGeneratedEvent, value); }
            remove { this.Events.RemoveHandler(ItemsGeneratedEvent, value); }
        }
        protected virtual void OnItemsGenerated(DiagramItemsGeneratedEventArgs e) { EventHandler<DiagramItemsGeneratedEventArgs> handler = (EventHandler<DiagramItemsGeneratedEventArgs>)Events[ItemsGeneratedEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Raised with all items and connectors produced by one generation pass and its kind;
        /// nothing is read back from the args.
        /// </summary>
        void IDataBindingBehaviorBase.RaiseItemsGenerated(IEnumerable<IDiagramItem> generatedItems, IEnumerable<IDiagramConnector> generatedConnectors, GenerationKind generationKind) { var eventArgs = new DiagramItemsGeneratedEventArgs(generatedItems.ToPlatformItems(), generatedConnectors, generationKind); OnItemsGenerated(eventArgs); }
        static readonly object DiagramItemAddingEvent = new object();
        public event EventHandler<DiagramDiagramItemAddingEventArgs> DiagramItemAdding
        {
            add { Events.AddHandler(DiagramItemAddingEvent, value); }
            remove { Events.RemoveHandler(DiagramItemAddingEvent, value); }
        }
        protected virtual void OnDiagramItemAdding(DiagramDiagramItemAddingEventArgs e) { System.EventHandler<DiagramDiagramItemAddingEventArgs> handler = (System.EventHandler<DiagramDiagramItemAddingEventArgs>)Events[DiagramItemAddingEvent]; if(handler != null) handler(this, e); }
        /// <summary>
        /// Lets handlers replace the data object tied to a new diagram item and cancel the
        /// addition; the possibly replaced data object goes back through the ref parameter before
        /// the cancel result is returned.
        /// </summary>
        CancelEventResult IDataBindingBehaviorBase.RaiseDiagramItemAdding(IDiagramItem item, ref object dataItem) {
            var eventArgs = new DiagramDiagramItemAddingEventArgs(item.ToPlatformItem(), dataItem);
            OnDiagramItemAdding(eventArgs);
            dataItem = eventArgs.DataItem;
            return eventArgs.Cancel ? CancelEventResult.True : CancelEventResult.False;
        }
        #region DiagramItemAdded event (hidden)
        /// <summary>
        /// Hidden from designers and IntelliSense, but wired the same way as the visible events.
        /// </summary>
        [Browsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        static readonly object DiagramItemAddedEvent = new object();
        [Browsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler<DiagramDiagramItemAddedEventArgs> DiagramItemAdded
        {
            add { Events.AddHandler(DiagramItemAddedEvent, value); }
            remove { Events.RemoveHandler(DiagramItemAddedEvent, value); }
        }

        [Browsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void OnDiagramItemAdded(DiagramDiagramItemAddedEventArgs e) { System.EventHandler<DiagramDiagramItemAddedEventArgs> handler = (System.EventHandler<DiagramDiagramItemAddedEventArgs>)Events[DiagramItemAddedEvent]; if(handler != null) handler(this, e); }
        [Browsable(false), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        void IDataBindingBehaviorBase.RaiseDiagramItemAdded(IDiagramItem item, ref object dataItem) {
            var eventArgs = new DiagramDiagramItemAddedEventArgs(item.ToPlatformItem(), dataItem);
            OnDiagramItemAdded(eventArgs);
            dataItem = eventArgs.DataItem;
        }
        #endregion
    }
}
