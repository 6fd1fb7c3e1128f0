/*
 * Converts diagram items and item collections between core interfaces and the platform's concrete
 * classes. Core-to-platform item casts narrow and can fail, while platform-to-core conversions are
 * plain upcasts. Collections are either copied into read-only snapshots or wrapped in bridging
 * lists, which are given a converter for each direction.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.Diagram {
	static class EventArgsConversionExtensions {
		public static DiagramItem ToPlatformItem(this IDiagramItem item) {
			// Throws InvalidCastException when the core item isn't a DiagramItem.
			return (DiagramItem)item;
		}
		public static DiagramConnector ToPlatformConnector(this IDiagramConnector item) {
			return (DiagramConnector)item;
		}
		public static DiagramContainer ToPlatformContainer(this IDiagramContainer item) {
			return (DiagramContainer)item;
		}
		public static ReadOnlyCollection<DiagramItem> ToPlatformItems(this IEnumerable<IDiagramItem> items) {
			// ToArray copies the items now, so later changes to the source aren't seen, and a
			// mismatched element throws during that copy.
			return new ReadOnlyCollection<DiagramItem>(items.Cast<DiagramItem>().ToArray());
		}
		public static IList<DiagramItem> ToPlatformItemsList(this IList<IDiagramItem> items) {
			// Wraps the list instead of copying it, passing converters each way.
			return new SimpleBridgeList<DiagramItem, IDiagramItem>(items, ToPlatformItem, ToCoreItem);
		}
		public static IDiagramItem ToCoreItem(this DiagramItem item) {
			return item;
		}
		public static IDiagramConnector ToCoreConnector(this DiagramConnector item) {
			return item;
		}
		public static IEnumerable<IDiagramItem> ToCoreItems(this IEnumerable<DiagramItem> items) {
			// Returns the same sequence through covariance, so nothing is copied.
			return items;
		}
		public static ReadOnlyCollection<MovingItem> ToPlatformMovingItems(this IEnumerable<MovingItemCore> items) {
			// Each core entry gets a new wrapper, so every call builds a collection of fresh
			// objects.
			return new ReadOnlyCollection<MovingItem>(items.Select(x => new MovingItem(x)).ToArray());
		}
		public static ReadOnlyCollection<AddingItem> ToPlatformAddingItems(this IEnumerable<AddingItemCore> items) {
			return new ReadOnlyCollection<AddingItem>(items.Select(x => new AddingItem(x)).ToArray());
		}
		public static ReadOnlyCollection<RotatingItem> ToPlatformRotatingItems(this IEnumerable<RotatingItemCore> items) {
			return new ReadOnlyCollection<RotatingItem>(items.Select(x => new RotatingItem(x)).ToArray());
		}
		public static ReadOnlyCollection<ResizingItem> ToPlatformResizingItems(this IEnumerable<ResizingItemCore> items) {
			return new ReadOnlyCollection<ResizingItem>(items.Select(x => new ResizingItem(x)).ToArray());
		}
		public static IList<IDiagramItem> ToCoreItemsList(this IList<DiagramItem> items) {
			return new SimpleBridgeList<IDiagramItem, DiagramItem>(items, ToCoreItem, ToPlatformItem);
		}
	}
}
