/*
 * Adapts the diagram control's .NET events to the core subscription interface, so core code can
 * listen without knowing the WPF event-argument types. Each method wraps the core callback in an
 * EventHandler that drops the sender and passes only the arguments. It adds that wrapper to the
 * matching control event and returns a Subscription whose action removes that same wrapper
 * instance. The only shared state is the control passed to the constructor, and every subscription
 * touches that control's events.
 */
using DevExpress.Diagram.Core.Native;
using System;

namespace DevExpress.Garsator.Diagram {
    /// <summary>
    /// The class holds no subscription list; each returned Subscription is the only record of a
    /// wrapper that was added.
    /// </summary>
    class DiagramEvents : IDiagramEvents {
        /// <summary>
        /// Every method adds to and removes from this control's events, so a Subscription removes
        /// handlers only from the control it was created against.
        /// </summary>
        readonly DiagramControl diagram;

        /// <summary>
        /// No null check is made, so a null control first fails with NullReferenceException when
        /// any subscribe method adds a handler.
        /// </summary>
        public DiagramEvents(DiagramControl diagram) {
            this.diagram = diagram;
        }
        /// <summary>
        /// The wrapper is kept in a local so that the removal lambda captures the same delegate
        /// instance; a fresh lambda would not compare equal and the unsubscribe would silently do
        /// nothing. Passing e where the interface type is expected compiles only because the
        /// control's argument class implements that interface. A null handler is accepted here and
        /// throws only when the event fires. Subscribing the same handler twice adds two wrappers,
        /// and each Subscription removes only its own.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomLoadImage(Action<IDiagramCustomLoadImageEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomLoadImageEventArgs>((o, e) => { handler(e); });
            diagram.CustomLoadImage += actualHandler;
            return new Subscription(() => { diagram.CustomLoadImage -= actualHandler; });
        }
        /// <summary>
        /// The same wrapping applies. An exception thrown by the handler propagates back to the
        /// code that raised DocumentLoaded.
        /// </summary>
        Subscription IDiagramEvents.SubscribeDocumentLoaded(Action<IDiagramDocumentLoadedEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramDocumentLoadedEventArgs>((o, e) => { handler(e); });
            diagram.DocumentLoaded += actualHandler;
            return new Subscription(() => { diagram.DocumentLoaded -= actualHandler; });
        }
        /// <summary>
        /// The handler receives the control's own arguments object, so changes it makes to that
        /// object are seen by the code raising the event once the handler returns.
        /// </summary>
        Subscription IDiagramEvents.SubscribeShowingEditor(Action<IDiagramShowingEditorEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramShowingEditorEventArgs>((o, e) => { handler(e); });
            diagram.ShowingEditor += actualHandler;
            return new Subscription(() => { diagram.ShowingEditor -= actualHandler; });
        }
        /// <summary>
        /// The sender is discarded, so a handler can't tell which control raised ItemsChanged
        /// beyond what the arguments carry.
        /// </summary>
        Subscription IDiagramEvents.SubscribeItemsChanged(Action<IDiagramItemsChangedEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramItemsChangedEventArgs>((o, e) => { handler(e); });
            diagram.ItemsChanged += actualHandler;
            return new Subscription(() => { diagram.ItemsChanged -= actualHandler; });
        }
        /// <summary>
        /// The same add and remove pairing applies to AddingNewItem.
        /// </summary>
        Subscription IDiagramEvents.SubscribeAddingNewItem(Action<IDiagramAddingNewItemEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramAddingNewItemEventArgs>((o, e) => { handler(e); });
            diagram.AddingNewItem += actualHandler;
            return new Subscription(() => { diagram.AddingNewItem -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for BeforeAddItems. Removal matches by delegate, so unrelated handlers on
        /// the event stay attached.
        /// </summary>
        Subscription IDiagramEvents.SubscribeBeforeAddItems(Action<IDiagramBeforeAddItemsEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramBeforeAddItemsEventArgs>((o, e) => { handler(e); });
            diagram.BeforeAddItems += actualHandler;
            return new Subscription(() => { diagram.BeforeAddItems -= actualHandler; });
        }
        /// <summary>
        /// Same pattern, hooked to the control's ItemsDeletingInternal event.
        /// </summary>
        Subscription IDiagramEvents.SubscribeItemsDeletingInternal(Action<IDiagramItemsDeletingInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramItemsDeletingInternalEventArgs>((o, e) => { handler(e); });
            diagram.ItemsDeletingInternal += actualHandler;
            return new Subscription(() => { diagram.ItemsDeletingInternal -= actualHandler; });
        }
        /// <summary>
        /// CustomItemAdorners is bridged without changing its arguments.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomItemAdorners(Action<IDiagramCustomItemAdornersEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomItemAdornersEventArgs>((o, e) => { handler(e); });
            diagram.CustomItemAdorners += actualHandler;
            return new Subscription(() => { diagram.CustomItemAdorners -= actualHandler; });
        }
        /// <summary>
        /// The pattern is unchanged here, and the wrapper closes over the handler supplied for
        /// CustomMouseMoveFeedback.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomMouseMoveFeedback(Action<IDiagramCustomMouseMoveFeedbackEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomMouseMoveFeedbackEventArgs>((o, e) => { handler(e); });
            diagram.CustomMouseMoveFeedback += actualHandler;
            return new Subscription(() => { diagram.CustomMouseMoveFeedback -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for ContainerShowHeaderChanged.
        /// </summary>
        Subscription IDiagramEvents.SubscribeContainerShowHeaderChanged(Action<IDiagramContainerShowHeaderChangedEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramContainerShowHeaderChangedEventArgs>((o, e) => { handler(e); });
            diagram.ContainerShowHeaderChanged += actualHandler;
            return new Subscription(() => { diagram.ContainerShowHeaderChanged -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for HasChangesChangedInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeHasChangesChangedInternal(Action<IDiagramHasChangesChangedInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramHasChangesChangedInternalEventArgs>((o, e) => { handler(e); });
            diagram.HasChangesChangedInternal += actualHandler;
            return new Subscription(() => { diagram.HasChangesChangedInternal -= actualHandler; });
        }
        /// <summary>
        /// Whatever the handler writes into the arguments is read back by the raiser of
        /// CustomGetCollapseButtonState.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetCollapseButtonState(Action<IDiagramCustomGetCollapseButtonStateEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomGetCollapseButtonStateEventArgs>((o, e) => { handler(e); });
            diagram.CustomGetCollapseButtonState += actualHandler;
            return new Subscription(() => { diagram.CustomGetCollapseButtonState -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for SubordinatesHiding.
        /// </summary>
        Subscription IDiagramEvents.SubscribeSubordinatesHiding(Action<IDiagramSubordinatesHidingEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramSubordinatesHidingEventArgs>((o, e) => { handler(e); });
            diagram.SubordinatesHiding += actualHandler;
            return new Subscription(() => { diagram.SubordinatesHiding -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for SubordinatesHiddenInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeSubordinatesHiddenInternal(Action<IDiagramSubordinatesHiddenInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramSubordinatesHiddenInternalEventArgs>((o, e) => { handler(e); });
            diagram.SubordinatesHiddenInternal += actualHandler;
            return new Subscription(() => { diagram.SubordinatesHiddenInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for SubordinatesShowingInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeSubordinatesShowingInternal(Action<IDiagramSubordinatesShowingInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramSubordinatesShowingInternalEventArgs>((o, e) => { handler(e); });
            diagram.SubordinatesShowingInternal += actualHandler;
            return new Subscription(() => { diagram.SubordinatesShowingInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for SubordinatesShownInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeSubordinatesShownInternal(Action<IDiagramSubordinatesShownInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramSubordinatesShownInternalEventArgs>((o, e) => { handler(e); });
            diagram.SubordinatesShownInternal += actualHandler;
            return new Subscription(() => { diagram.SubordinatesShownInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for QueryConnectionPointsInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeQueryConnectionPointsInternal(Action<IDiagramQueryConnectionPointsInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramQueryConnectionPointsInternalEventArgs>((o, e) => { handler(e); });
            diagram.QueryConnectionPointsInternal += actualHandler;
            return new Subscription(() => { diagram.QueryConnectionPointsInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for ConnectionChangingInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeConnectionChangingInternal(Action<IDiagramConnectionChangingInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramConnectionChangingInternalEventArgs>((o, e) => { handler(e); });
            diagram.ConnectionChangingInternal += actualHandler;
            return new Subscription(() => { diagram.ConnectionChangingInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for ConnectionChangedInternal.
        /// </summary>
        Subscription IDiagramEvents.SubscribeConnectionChangedInternal(Action<IDiagramConnectionChangedInternalEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramConnectionChangedInternalEventArgs>((o, e) => { handler(e); });
            diagram.ConnectionChangedInternal += actualHandler;
            return new Subscription(() => { diagram.ConnectionChangedInternal -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for BeforeCloneItems.
        /// </summary>
        Subscription IDiagramEvents.SubscribeBeforeCloneItems(Action<IDiagramBeforeCloneItemsEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramBeforeCloneItemsEventArgs>((o, e) => { handler(e); });
            diagram.BeforeCloneItems += actualHandler;
            return new Subscription(() => { diagram.BeforeCloneItems -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for CloneItem.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCloneItem(Action<IDiagramCloneItemEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCloneItemEventArgs>((o, e) => { handler(e); });
            diagram.CloneItem += actualHandler;
            return new Subscription(() => { diagram.CloneItem -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for AfterCloneItems.
        /// </summary>
        Subscription IDiagramEvents.SubscribeAfterCloneItems(Action<IDiagramAfterCloneItemsEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramAfterCloneItemsEventArgs>((o, e) => { handler(e); });
            diagram.AfterCloneItems += actualHandler;
            return new Subscription(() => { diagram.AfterCloneItems -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for ConnectorRelationsRestored.
        /// </summary>
        Subscription IDiagramEvents.SubscribeConnectorRelationsRestored(Action<IDiagramConnectorRelationsRestoredEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramConnectorRelationsRestoredEventArgs>((o, e) => { handler(e); });
            diagram.ConnectorRelationsRestored += actualHandler;
            return new Subscription(() => { diagram.ConnectorRelationsRestored -= actualHandler; });
        }
        /// <summary>
        /// The arguments are DiagramCustomGetSerializableItemPropertiesEventArgs, which implements
        /// the core interface by explicit members that forward to its public properties.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetSerializableItemProperties(Action<IDiagramCustomGetSerializableItemPropertiesEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomGetSerializableItemPropertiesEventArgs>((o, e) => { handler(e); });
            diagram.CustomGetSerializableItemProperties += actualHandler;
            return new Subscription(() => { diagram.CustomGetSerializableItemProperties -= actualHandler; });
        }
        /// <summary>
        /// Same pattern for CustomGetEditableItemPropertiesCacheKey.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetEditableItemPropertiesCacheKey(Action<IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs>((o, e) => { handler(e); });
            diagram.CustomGetEditableItemPropertiesCacheKey += actualHandler;
            return new Subscription(() => { diagram.CustomGetEditableItemPropertiesCacheKey -= actualHandler; });
        }
        /// <summary>
        /// The arguments are DiagramCustomGetEditableItemPropertiesEventArgs, so core code reading
        /// Item gets a converted item from ToCoreItem.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetEditableItemProperties(Action<IDiagramCustomGetEditableItemPropertiesEventArgs> handler) {
            var actualHandler = new EventHandler<DiagramCustomGetEditableItemPropertiesEventArgs>((o, e) => { handler(e); });
            diagram.CustomGetEditableItemProperties += actualHandler;
            return new Subscription(() => { diagram.CustomGetEditableItemProperties -= actualHandler; });
        }
    }
}
