/*
 * An abstract items panel whose children are single-item container panels, each configured from
 * six ItemContainer dependency properties on the parent. When a child is set up,
 * InitChildProperties copies all six current values into it. Afterward, any change to one of these
 * properties passes a setter for just that value to UpdateChildProperties in the base class. The
 * two paths together keep a child in step whether it was created before or after a change. Each
 * child's data binder is made with a callback that does nothing. Derived classes supply, through
 * the constructor, how to read the items list and the expression naming its source property.
 */
using System.Collections;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	/// <summary>
	/// The constraint lets the code set Orientation, CellsCount, CellMinSize, CellsAutoSize,
	/// PositionInCells and ScrollOffset directly on TChild, and ensures it is a FrameworkElement.
	/// </summary>
	public abstract class SingleItemContainersPanel<TChild> : ItemsContainersPanelBase<TChild>, ISingleItemContainersPanel
		where TChild : FrameworkElement, ISingleItemContainerPanel, IItemsScrollPanel {
		/// <summary>
		/// Each closed generic type runs its own static constructor, so this registration runs once
		/// per TChild. Every callback ignores oldValue and hands UpdateChildProperties a lambda
		/// that sets only the changed value. For example, setting ItemContainerCellsCount to 7
		/// passes child =&gt; child.CellsCount = 7. Defaults come from
		/// DefaultValues.SingleItemContainerPanel.
		/// </summary>
		static SingleItemContainersPanel() {
			DependencyPropertyRegistrator<SingleItemContainersPanel<TChild>>.New()
				.Register(x => x.ItemContainerOrientation, out ItemContainerOrientationProperty, DefaultValues.SingleItemContainerPanel.Orientation,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.Orientation = newValue))
				.Register(x => x.ItemContainerCellsCount, out ItemContainerCellsCountProperty, DefaultValues.SingleItemContainerPanel.CellsCount,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.CellsCount = newValue))
				.Register(x => x.ItemContainerCellMinSize, out ItemContainerCellMinSizeProperty, DefaultValues.SingleItemContainerPanel.CellMinSize,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.CellMinSize = newValue))
				.Register(x => x.ItemContainerCellsAutoSize, out ItemContainerCellsAutoSizeProperty, DefaultValues.SingleItemContainerPanel.CellsAutoSize,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.CellsAutoSize = newValue))
				.Register(x => x.ItemContainerPositionInCells, out ItemContainerPositionInCellsProperty, DefaultValues.SingleItemContainerPanel.PositionInCells,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.PositionInCells = newValue))
				.Register(x => x.ItemContainerScrollOffset, out ItemContainerScrollOffsetProperty, DefaultValues.SingleItemContainerPanel.ScrollOffset,
				(x, oldValue, newValue) => x.UpdateChildProperties(child => child.ScrollOffset = newValue));
		}
		/// <summary>
		/// These fields are filled by the out arguments in the static constructor. Being static on
		/// a generic class, they are separate for each TChild.
		/// </summary>
		public static readonly DependencyProperty ItemContainerOrientationProperty;
		public static readonly DependencyProperty ItemContainerCellsCountProperty;
		public static readonly DependencyProperty ItemContainerCellMinSizeProperty;
		public static readonly DependencyProperty ItemContainerCellsAutoSizeProperty;
		public static readonly DependencyProperty ItemContainerPositionInCellsProperty;
		public static readonly DependencyProperty ItemContainerScrollOffsetProperty;
		public Orientation ItemContainerOrientation {
			get { return (Orientation)GetValue(ItemContainerOrientationProperty); }
			set { SetValue(ItemContainerOrientationProperty, value); }
		}
		/// <summary>
		/// The count is typed as a double, and the value is passed to children unchanged, fractions
		/// included.
		/// </summary>
		public double ItemContainerCellsCount {
			get { return (double)GetValue(ItemContainerCellsCountProperty); }
			set { SetValue(ItemContainerCellsCountProperty, value); }
		}
		public double ItemContainerCellMinSize {
			get { return (double)GetValue(ItemContainerCellMinSizeProperty); }
			set { SetValue(ItemContainerCellMinSizeProperty, value); }
		}
		public bool ItemContainerCellsAutoSize {
			get { return (bool)GetValue(ItemContainerCellsAutoSizeProperty); }
			set { SetValue(ItemContainerCellsAutoSizeProperty, value); }
		}
		public double ItemContainerPositionInCells {
			get { return (double)GetValue(ItemContainerPositionInCellsProperty); }
			set { SetValue(ItemContainerPositionInCellsProperty, value); }
		}
		public double ItemContainerScrollOffset {
			get { return (double)GetValue(ItemContainerScrollOffsetProperty); }
			set { SetValue(ItemContainerScrollOffsetProperty, value); }
		}
		/// <summary>
		/// Both arguments are passed unchanged to ItemsContainersPanelBase.
		/// </summary>
		protected SingleItemContainersPanel(System.Func<object, IList> getItemsSource, Expression<System.Func<object, IList>> itemsSourcePropertyName) : base(getItemsSource, itemsSourcePropertyName) { }
		/// <summary>
		/// Base setup runs first; then the six current values are copied in the order they were
		/// registered. This gives a newly created child the same settings that earlier children
		/// received through the change callbacks.
		/// </summary>
		protected override void InitChildProperties(TChild child) {
			base.InitChildProperties(child);
			child.Orientation = ItemContainerOrientation;
			child.CellsCount = ItemContainerCellsCount;
			child.CellMinSize = ItemContainerCellMinSize;
			child.CellsAutoSize = ItemContainerCellsAutoSize;
			child.PositionInCells = ItemContainerPositionInCells;
			child.ScrollOffset = ItemContainerScrollOffset;
		}
		/// <summary>
		/// The binder gets an empty (obj, value) callback, so no extra action is taken per value
		/// here. The child, the data and true are passed on to ItemContainerDataBinder as given.
		/// </summary>
		protected override ItemContainerDataBinder CreateItemDataBinderCore(TChild child, IItemsContainerData data) {
			return new ItemContainerDataBinder(child, data, (obj, value) => { }, true);
		}
	}
}
