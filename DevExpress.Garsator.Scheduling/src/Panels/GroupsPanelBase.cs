/*
 * Adds a view and two item-container border thicknesses to a panel of group children and keeps
 * them copied onto each child. A child passed to InitChildProperties receives the current values.
 * Later changes go through UpdateChildProperties: the View goes via the overridable OnViewChanged,
 * and the thicknesses go directly from their change callbacks.
 */
using System;
using System.Collections;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class GroupsPanelBase<TChild> : BaseItemsContainersPanelBase<TChild> where TChild : GroupPanelBase, IScrollPanel {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty ItemContainerVerticalBorderThicknessProperty;
		public static readonly DependencyProperty ItemContainerHorizontalBorderThicknessProperty;

		public ViewBase View { get { return (ViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public double ItemContainerVerticalBorderThickness { get { return (double)GetValue(ItemContainerVerticalBorderThicknessProperty); } set { SetValue(ItemContainerVerticalBorderThicknessProperty, value); } }
		public double ItemContainerHorizontalBorderThickness { get { return (double)GetValue(ItemContainerHorizontalBorderThicknessProperty); } set { SetValue(ItemContainerHorizontalBorderThicknessProperty, value); } }

		/// <summary>
		/// Both thicknesses default to 1 and View defaults to null. Panel and child property names
		/// differ, so ItemContainerVerticalBorderThickness is written to the child's
		/// ItemVerticalBorderThickness, and the horizontal one likewise.
		/// </summary>
		static GroupsPanelBase() {
			DependencyPropertyRegistrator<GroupsPanelBase<TChild>>.New()
				.Register(x => x.View, out ViewProperty, null, (x, oldValue, newValue) => x.OnViewChanged(oldValue, newValue))
				.Register(x => x.ItemContainerVerticalBorderThickness, out ItemContainerVerticalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemVerticalBorderThickness = newValue))
				.Register(x => x.ItemContainerHorizontalBorderThickness, out ItemContainerHorizontalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemHorizontalBorderThickness = newValue));
		}
		protected GroupsPanelBase(Func<object, IList> getItemsSource, System.Linq.Expressions.Expression<Func<object, IList>> itemsSourcePropertyName)
			: base(getItemsSource, itemsSourcePropertyName) {
		}
		/// <summary>
		/// Only newValue is used. An override in a derived class must call this base version, or
		/// children stop receiving the new View.
		/// </summary>
		protected virtual void OnViewChanged(ViewBase oldValue, ViewBase newValue) {
			UpdateChildProperties(x => x.View = newValue);
		}
		protected override void InitChildProperties(TChild child) {
			base.InitChildProperties(child);
			child.View = View;
			child.ItemVerticalBorderThickness = ItemContainerVerticalBorderThickness;
			child.ItemHorizontalBorderThickness = ItemContainerHorizontalBorderThickness;
		}
	}
}
