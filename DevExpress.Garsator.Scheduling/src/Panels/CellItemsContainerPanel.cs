/*
 * Adds cell border thickness settings to the items-container panel and keeps each child panel's
 * vertical and horizontal item border thickness in step with them. A child receives both values
 * once in InitChildProperties. Any later change to either dependency property reaches children
 * through the change callbacks registered in the static constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
    public abstract class CellItemsContainerPanel<TChild> : ItemsContainersPanel<TChild> where TChild : FrameworkElement, IItemsContainerPanel, IItemsScrollPanel, IScrollPanel, ICellDecorationContainerPanel {
        public static readonly DependencyProperty ItemContainerVerticalBorderThicknessProperty;
        public static readonly DependencyProperty ItemContainerHorizontalBorderThicknessProperty;
        public double ItemContainerVerticalBorderThickness { 
            get { return (double)GetValue(ItemContainerVerticalBorderThicknessProperty); }
            set { SetValue(ItemContainerVerticalBorderThicknessProperty, value); }
        }
        public double ItemContainerHorizontalBorderThickness { 
            get { return (double)GetValue(ItemContainerHorizontalBorderThicknessProperty); }
            set { SetValue(ItemContainerHorizontalBorderThicknessProperty, value); }
        }
        /// <summary>
        /// Both properties default to 1. Each change callback casts the child to
        /// ICellDecorationContainerPanel and writes the new value, so a new border property needs a
        /// registration here and a matching assignment in InitChildProperties.
        /// </summary>
        static CellItemsContainerPanel() {
            DependencyPropertyRegistrator<CellItemsContainerPanel<TChild>>.New()
                .Register(x => x.ItemContainerVerticalBorderThickness, out ItemContainerVerticalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => ((ICellDecorationContainerPanel)x).ItemVerticalBorderThickness = newValue))	
                .Register(x => x.ItemContainerHorizontalBorderThickness, out ItemContainerHorizontalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => ((ICellDecorationContainerPanel)x).ItemHorizontalBorderThickness = newValue));
        }
        protected CellItemsContainerPanel(Func<object, IList> getItemsSource, Expression<Func<object, IList>> itemsSourcePropertyName) : base(getItemsSource, itemsSourcePropertyName) {
        }
        /// <summary>
        /// The base initialisation runs first, so a child gets its orientation, sizing, style and
        /// scroll settings before its border thickness.
        /// </summary>
        protected override void InitChildProperties(TChild child) {
            base.InitChildProperties(child);
            ((ICellDecorationContainerPanel)child).ItemVerticalBorderThickness = ItemContainerVerticalBorderThickness;
            ((ICellDecorationContainerPanel)child).ItemHorizontalBorderThickness = ItemContainerHorizontalBorderThickness;
        }
    }
}
