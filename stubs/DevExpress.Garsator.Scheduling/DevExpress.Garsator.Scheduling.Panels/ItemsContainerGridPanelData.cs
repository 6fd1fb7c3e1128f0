// Stand-in for the scheduler's grid panel layout data (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Panels {
	public static class ItemsContainerGridPanelData {
		public struct Position {
			public static readonly Position Empty;
			public Position(double row, double rowSpan, double column, double columnSpan, double columnsCount, double rowsCount) { }
			public double Row { get; }
			public double RowSpan { get; }
			public double Column { get; }
			public double ColumnSpan { get; }
			public double ColumnsCount { get; }
			public double RowsCount { get; }
			public bool RowsCountIsNaN { get; }
			/// <summary>
			/// Always false here, even for a position compared with itself. A real equality
			/// operator, and Equals below, would return true then.
			/// </summary>
			public static bool operator ==(Position a, Position b) { return default; }
			public static bool operator !=(Position a, Position b) { return default; }
			public override bool Equals(object obj) { return default; }
			public override int GetHashCode() { return default; }
		}
		public class ItemInfo {
			public Position Pos { get; }
			public int Index { get; }
		}
		public interface IItemsSourceManager {
			void Init(IItemsContainerGridPanel panel, Func<object, Position> getPosition, IList itemsSource);
			void GetItemsSourceInfo(IItemsContainerGridPanel panel, out List<ItemInfo> orderByRow, out List<int> orderByRowIndexes, out List<ItemInfo> orderByRowPlusRowSpan, out List<int> orderByRowPlusRowSpanIndexes);
		}
		public class ItemsSourceManager : IItemsSourceManager {
			public void Init(IItemsContainerGridPanel panel, Func<object, Position> getPosition, IList itemsSource) { }
			public void GetItemsSourceInfo(IItemsContainerGridPanel panel, out List<ItemInfo> orderByRow, out List<int> orderByRowIndexes, out List<ItemInfo> orderByRowPlusRowSpan, out List<int> orderByRowPlusRowSpanIndexes) { orderByRow = default; orderByRowIndexes = default; orderByRowPlusRowSpan = default; orderByRowPlusRowSpanIndexes = default; }
		}
	}
}
