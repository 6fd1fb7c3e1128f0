/*
 * Event argument types used with the diagram's data-binding, layout, add, selection, error and
 * file-dialog events. Apart from three helper methods, each type only stores what its constructor
 * receives: read-only properties describe the situation, and settable ones are values a handler
 * may replace. The generate types keep a private DataBindingControllerBase so a handler can build
 * an item or connector from a named template for the current data object. The layout type keeps a
 * private delegate that runs the default layout on request. The routed types pass a DiagramControl
 * routed event and the diagram as source to their base constructor.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Diagram {
    /// <summary>
    /// Item is settable so a handler can swap in another item for DataObject. The controller is
    /// stored only for CreateItemFromTemplate and is not checked for null here.
    /// </summary>
    public class DiagramGenerateItemEventArgs : EventArgs {
        public DiagramItem Item { get; set; }
        public object DataObject { get; private set; }
        DataBindingControllerBase Controller { get; set; }
        public DiagramGenerateItemEventArgs(DiagramItem item, object dataObject, DataBindingControllerBase controller) {
            Item = item;
            DataObject = dataObject;
            Controller = controller;
        }
        /// <summary>
        /// Asks the controller for a template item built from DataObject, passing false where the
        /// connector variant passes true and passing the UseConstructorItem not-found behavior. A
        /// null result passes through the cast; a result that is not a DiagramItem throws
        /// InvalidCastException.
        /// </summary>
        public DiagramItem CreateItemFromTemplate(string templateName) {
            return (DiagramItem)Controller.CreateTemplateItem(DataObject, templateName, false, DataBindingControllerBase.TemplateItemNotFoundBehavior.UseConstructorItem);
        }
    }
    /// <summary>
    /// Unlike the generate arguments, every property here is fixed at construction, and no
    /// controller is kept.
    /// </summary>
    public class DiagramUpdateItemEventArgs : EventArgs {
        public DiagramItem Item { get; private set; }
        public object DataObject { get; private set; }
        public DiagramUpdateItemEventArgs(DiagramItem item, object dataObject) {
            Item = item;
            DataObject = dataObject;
        }
    }
    /// <summary>
    /// From and To hold the endpoint objects given for the connector. Connector is the only
    /// settable property, so a handler can replace the generated connector.
    /// </summary>
    public class DiagramGenerateConnectorEventArgs : EventArgs {
        public DiagramConnector Connector { get; set; }
        public object DataObject { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
        DataBindingControllerBase Controller { get; set; }
        public DiagramGenerateConnectorEventArgs(DiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller) {
            Connector = connector;
            DataObject = dataObject;
            From = from;
            To = to;
            Controller = controller;
        }
        /// <summary>
        /// Same call as CreateItemFromTemplate, but with the flag set to true and the result cast
        /// to DiagramConnector.
        /// </summary>
        public DiagramConnector CreateConnectorFromTemplate(string templateName) {
            return (DiagramConnector)Controller.CreateTemplateItem(DataObject, templateName, true, DataBindingControllerBase.TemplateItemNotFoundBehavior.UseConstructorItem);
        }
    }
    public class DiagramUpdateConnectorEventArgs : EventArgs {
        public DiagramConnector Connector { get; private set; }
        public object DataObject { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
        public DiagramUpdateConnectorEventArgs(DiagramConnector connector, object dataObject, object from, object to) {
            Connector = connector;
            DataObject = dataObject;
            From = from;
            To = to;
        }
    }
    /// <summary>
    /// Derives from HandleEventArgs and stores the items, the connectors, the reason for the layout
    /// and a delegate for the default layout.
    /// </summary>
    public class DiagramCustomLayoutItemsEventArgs : HandleEventArgs {
        public ReadOnlyCollection<DiagramItem> Items { get; private set; }
        public System.Collections.Generic.IEnumerable<IDiagramConnector> Connectors { get; private set; }
        public CustomLayoutOrigin Reason { get; private set; }
        Action DefaultLayoutAction { get; set; }
        public DiagramCustomLayoutItemsEventArgs(ReadOnlyCollection<DiagramItem> items, System.Collections.Generic.IEnumerable<IDiagramConnector> connectors, CustomLayoutOrigin reason, Action defaultLayoutAction) {
            Items = items;
            Connectors = connectors;
            Reason = reason;
            DefaultLayoutAction = defaultLayoutAction;
        }
        /// <summary>
        /// Invokes the stored delegate directly; a null delegate passed to the constructor makes
        /// this throw NullReferenceException.
        /// </summary>
        public void DefaultLayout() {
            DefaultLayoutAction();
        }
    }
    /// <summary>
    /// Carries the items and connectors produced by one generation pass together with its
    /// GenerationKind; all values are read-only.
    /// </summary>
    public class DiagramItemsGeneratedEventArgs : EventArgs {
        public ReadOnlyCollection<DiagramItem> GeneratedItems { get; private set; }
        public System.Collections.Generic.IEnumerable<IDiagramConnector> GeneratedConnectors { get; private set; }
        public GenerationKind GenerationKind { get; private set; }
        public DiagramItemsGeneratedEventArgs(ReadOnlyCollection<DiagramItem> generatedItems, System.Collections.Generic.IEnumerable<IDiagramConnector> generatedConnectors, GenerationKind generationKind) {
            GeneratedItems = generatedItems;
            GeneratedConnectors = generatedConnectors;
            GenerationKind = generationKind;
        }
    }
    /// <summary>
    /// Cancel comes from CancelEventArgs and defaults to false. DataItem stays settable while Item
    /// is fixed, so a handler can attach or replace the data object bound to the item.
    /// </summary>
    public class DiagramDiagramItemAddingEventArgs : System.ComponentModel.CancelEventArgs {
        public DiagramItem Item { get; private set; }
        public object DataItem { get; set; }
        public DiagramDiagramItemAddingEventArgs(DiagramItem item, object dataItem) {
            Item = item;
            DataItem = dataItem;
        }
    }
    /// <summary>
    /// These attributes hide the type from code completion and from property browsers without
    /// changing how it works.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public class DiagramDiagramItemAddedEventArgs : EventArgs {
        public DiagramItem Item { get; private set; }
        public object DataItem { get; set; }
        public DiagramDiagramItemAddedEventArgs(DiagramItem item, object dataItem) {
            Item = item;
            DataItem = dataItem;
        }
    }
    /// <summary>
    /// Cancellable like the item variant, with the endpoint objects From and To fixed and only
    /// DataItem settable.
    /// </summary>
    public class DiagramDiagramConnectorAddingEventArgs : System.ComponentModel.CancelEventArgs {
        public DiagramConnector Connector { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
        public object DataItem { get; set; }
        public DiagramDiagramConnectorAddingEventArgs(DiagramConnector connector, object from, object to, object dataItem) {
            Connector = connector;
            From = from;
            To = to;
            DataItem = dataItem;
        }
    }
    /// <summary>
    /// Hidden from code completion and property browsers in the same way as the item-added
    /// arguments.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public class DiagramDiagramConnectorAddedEventArgs : EventArgs {
        public DiagramConnector Connector { get; private set; }
        public object DataItem { get; set; }
        public DiagramDiagramConnectorAddedEventArgs(DiagramConnector connector, object dataItem) {
            Connector = connector;
            DataItem = dataItem;
        }
    }
    /// <summary>
    /// Internal routed arguments for QueryItemsModifySelectionModeEvent. ModifySelectionMode is
    /// nullable and has an internal setter, so code in this assembly can fill in or clear the mode
    /// for the given items.
    /// </summary>
    class DiagramQueryItemsModifySelectionModeEventArgs : RoutedEventArgs {
        internal ReadOnlyCollection<DiagramItem> Items { get; private set; }
        internal ModifySelectionMode? ModifySelectionMode { get; set; }
        public DiagramQueryItemsModifySelectionModeEventArgs(DiagramControl source, ReadOnlyCollection<DiagramItem> items, ModifySelectionMode? modifySelectionMode)
            : base(DiagramControl.QueryItemsModifySelectionModeEvent, source) {
            Items = items;
            ModifySelectionMode = modifySelectionMode;
        }
    }
    /// <summary>
    /// Carries nothing beyond the routed event identity and the diagram as source.
    /// </summary>
    public class DiagramSelectionChangedEventArgs : RoutedEventArgs {
        public DiagramSelectionChangedEventArgs(DiagramControl source)
            : base(DiagramControl.SelectionChangedEvent, source) {
        }
    }
    /// <summary>
    /// MessageOrigin and Exception are fixed, while Message, MessageAction and MessageIcon are
    /// settable, so a handler can change the text, the action taken and the MessageBoxImage shown.
    /// </summary>
    public class DiagramExceptionMessageEventArgs : RoutedEventArgs {
        public ExceptionMessageOrigin MessageOrigin { get; private set; }
        public Exception Exception { get; private set; }
        public string Message { get; set; }
        public ExceptionMessageAction MessageAction { get; set; }
        public MessageBoxImage MessageIcon { get; set; }
        public DiagramExceptionMessageEventArgs(DiagramControl source, ExceptionMessageOrigin messageOrigin, Exception exception, string message, ExceptionMessageAction messageAction, MessageBoxImage messageIcon)
            : base(DiagramControl.ExceptionMessageEvent, source) {
            MessageOrigin = messageOrigin;
            Exception = exception;
            Message = message;
            MessageAction = messageAction;
            MessageIcon = messageIcon;
        }
    }
    /// <summary>
    /// Derives from CancelRoutedEventArgs. Every property is settable, so a handler can change the
    /// filter, the title, the initial directory and the object to open.
    /// </summary>
    public class DiagramShowingOpenDialogEventArgs : CancelRoutedEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public object DocumentSourceToOpen { get; set; }
        public DiagramShowingOpenDialogEventArgs(DiagramControl source, string filter, string title, string initialDirectory, object documentSourceToOpen) : base(DiagramControl.ShowingOpenDialogEvent, source) {
            Filter = filter;
            Title = title;
            InitialDirectory = initialDirectory;
            DocumentSourceToOpen = documentSourceToOpen;
        }
    }

    /// <summary>
    /// Same shape as the open-dialog arguments, but for an image, with ImageSourceToOpen in place
    /// of DocumentSourceToOpen and ShowingOpenImageDialogEvent as the routed event.
    /// </summary>
    public class DiagramShowingOpenImageDialogEventArgs : CancelRoutedEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public object ImageSourceToOpen { get; set; }
        public DiagramShowingOpenImageDialogEventArgs(DiagramControl source, string filter, string title, string initialDirectory, object imageSourceToOpen) : base(DiagramControl.ShowingOpenImageDialogEvent, source) {
            Filter = filter;
            Title = title;
            InitialDirectory = initialDirectory;
            ImageSourceToOpen = imageSourceToOpen;
        }
    }

    /// <summary>
    /// Adds DefaultFileName and FilterIndex to the open-dialog fields. FilterIndex is stored
    /// without any range check against Filter.
    /// </summary>
    public class DiagramShowingSaveDialogEventArgs : CancelRoutedEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public string DefaultFileName { get; set; }
        public object DocumentSourceToSave { get; set; }
        public int FilterIndex { get; set; }

        public DiagramShowingSaveDialogEventArgs(DiagramControl source, string filter, string title, string initialDirectory, string defaultFileName, object documentSourceToSave, int filterIndex) : base(DiagramControl.ShowingSaveDialogEvent, source) {
            Filter = filter;
            Title = title;
            InitialDirectory = initialDirectory;
            DefaultFileName = defaultFileName;
            DocumentSourceToSave = documentSourceToSave;
            FilterIndex = filterIndex;
        }
    }
}
