/*
 * Pushes two border thicknesses onto every cell child: the vertical thickness becomes each cell's
 * left border and the horizontal one its bottom border, both defaulting to 1. New children get the
 * current values when they are initialized. A change to either property rewrites the value on each
 * child already tracked by the panel.
 */
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class CellsContainerPanelBase<TChild> : ItemsContainerPanel<TChild>, ICellDecorationContainerPanel where TChild : CellControl {
		public static readonly DependencyProperty ItemVerticalBorderThicknessProperty;
		public static readonly DependencyProperty ItemHorizontalBorderThicknessProperty;
		static CellsContainerPanelBase() {
			// The change callbacks go through UpdateChildProperties, so they reach only children
			// in ChildrenCore; children created later take the value in InitChildProperties
			// instead.
			DependencyPropertyRegistrator<CellsContainerPanelBase<TChild>>.New().
				Register(x => x.ItemVerticalBorderThickness, out ItemVerticalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(o => o.LeftBorderThicknessInternal = newValue)).
				Register(x => x.ItemHorizontalBorderThickness, out ItemHorizontalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(o => o.BottomBorderThicknessInternal = newValue));
		}
		public double ItemVerticalBorderThickness {
			get { return (double)GetValue(ItemVerticalBorderThicknessProperty); }
			set { SetValue(ItemVerticalBorderThicknessProperty, value); }
		}
		public double ItemHorizontalBorderThickness {
			get { return (double)GetValue(ItemHorizontalBorderThicknessProperty); }
			set { SetValue(ItemHorizontalBorderThicknessProperty, value); }
		}
		/// <summary>
		/// The base call runs first, so style and template are in place before the border
		/// thicknesses are set.
		/// </summary>
		protected override void InitChildProperties(TChild child) {
			base.InitChildProperties(child);
			child.BottomBorderThicknessInternal = ItemHorizontalBorderThickness;
			child.LeftBorderThicknessInternal = ItemVerticalBorderThickness;
		}
	}
}
