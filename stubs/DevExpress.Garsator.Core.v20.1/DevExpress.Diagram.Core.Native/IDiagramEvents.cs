// Stand-in for the diagram core's event subscription contract (absent framework).
using System;
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramEvents {
        Subscription SubscribeCustomLoadImage(Action<IDiagramCustomLoadImageEventArgs> handler);
        Subscription SubscribeDocumentLoaded(Action<IDiagramDocumentLoadedEventArgs> handler);
        Subscription SubscribeShowingEditor(Action<IDiagramShowingEditorEventArgs> handler);
        Subscription SubscribeItemsChanged(Action<IDiagramItemsChangedEventArgs> handler);
        Subscription SubscribeAddingNewItem(Action<IDiagramAddingNewItemEventArgs> handler);
        Subscription SubscribeBeforeAddItems(Action<IDiagramBeforeAddItemsEventArgs> handler);
        Subscription SubscribeItemsDeletingInternal(Action<IDiagramItemsDeletingInternalEventArgs> handler);
        Subscription SubscribeCustomItemAdorners(Action<IDiagramCustomItemAdornersEventArgs> handler);
        Subscription SubscribeCustomMouseMoveFeedback(Action<IDiagramCustomMouseMoveFeedbackEventArgs> handler);
        Subscription SubscribeContainerShowHeaderChanged(Action<IDiagramContainerShowHeaderChangedEventArgs> handler);
        Subscription SubscribeHasChangesChangedInternal(Action<IDiagramHasChangesChangedInternalEventArgs> handler);
        Subscription SubscribeCustomGetCollapseButtonState(Action<IDiagramCustomGetCollapseButtonStateEventArgs> handler);
        Subscription SubscribeSubordinatesHiding(Action<IDiagramSubordinatesHidingEventArgs> handler);
        Subscription SubscribeSubordinatesHiddenInternal(Action<IDiagramSubordinatesHiddenInternalEventArgs> handler);
        Subscription SubscribeSubordinatesShowingInternal(Action<IDiagramSubordinatesShowingInternalEventArgs> handler);
        Subscription SubscribeSubordinatesShownInternal(Action<IDiagramSubordinatesShownInternalEventArgs> handler);
        Subscription SubscribeQueryConnectionPointsInternal(Action<IDiagramQueryConnectionPointsInternalEventArgs> handler);
        Subscription SubscribeConnectionChangingInternal(Action<IDiagramConnectionChangingInternalEventArgs> handler);
        Subscription SubscribeConnectionChangedInternal(Action<IDiagramConnectionChangedInternalEventArgs> handler);
        Subscription SubscribeBeforeCloneItems(Action<IDiagramBeforeCloneItemsEventArgs> handler);
        Subscription SubscribeCloneItem(Action<IDiagramCloneItemEventArgs> handler);
        Subscription SubscribeAfterCloneItems(Action<IDiagramAfterCloneItemsEventArgs> handler);
        Subscription SubscribeConnectorRelationsRestored(Action<IDiagramConnectorRelationsRestoredEventArgs> handler);
        Subscription SubscribeCustomGetSerializableItemProperties(Action<IDiagramCustomGetSerializableItemPropertiesEventArgs> handler);
        Subscription SubscribeCustomGetEditableItemPropertiesCacheKey(Action<IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> handler);
        Subscription SubscribeCustomGetEditableItemProperties(Action<IDiagramCustomGetEditableItemPropertiesEventArgs> handler);
    }
}
