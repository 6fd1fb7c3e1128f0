/*
 * Creates OneMonthWeekContainerPanel children and hands each of them its month view, visual data,
 * appointment container styles and border thicknesses. Values reach the children in two ways.
 * InitChildProperties copies them onto each new child, and each property's change callback
 * re-applies a new value to existing children through UpdateChildProperties. OneMonthGroupsPanel
 * creates instances of this panel and sets these properties on them.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Panels;

namespace DevExpress.Garsator.Scheduling.Internal {
    public class OneMonthWeekContainersPanel : ItemsScrollPanelExtended<OneMonthWeekContainerPanel> {
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty VisualDataProperty;
        public static readonly DependencyProperty ItemContainerAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty ItemContainerDragAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty ItemContainerVerticalBorderThicknessProperty;
        public static readonly DependencyProperty ItemContainerHorizontalBorderThicknessProperty;

        static OneMonthWeekContainersPanel() {
            var dProp = DependencyPropertyRegistrator<OneMonthWeekContainersPanel>.New();
            dProp.OverrideDefaultStyleKey();
            // AutoSize is overridden to default to true, the same as in OneMonthGroupsPanel.
            dProp.OverrideMetadata(AutoSizeProperty, true);
            dProp.Register(x => x.View, out ViewProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.View = (OneMonthView)newValue));
            // VisualData here has its own callback, so replacing it updates every existing child,
            // not only children created afterwards.
            dProp.Register(x => x.VisualData, out VisualDataProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.VisualData = (OneMonthViewVisualDataBase)newValue));
            // The ItemContainer-prefixed names map to child names: the two styles go to
            // AppointmentsContainerStyle and DragAppointmentsContainerStyle. The two thicknesses
            // go to ItemVerticalBorderThickness and ItemHorizontalBorderThickness.
            dProp.Register(x => x.ItemContainerAppointmentsContainerStyle, out ItemContainerAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AppointmentsContainerStyle = newValue));
            dProp.Register(x => x.ItemContainerDragAppointmentsContainerStyle, out ItemContainerDragAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.DragAppointmentsContainerStyle = newValue));
            // Both border thicknesses default to 1, the same default OneMonthGroupsPanel uses, so
            // the two panels agree when neither value is set.
            dProp.Register(x => x.ItemContainerVerticalBorderThickness, out ItemContainerVerticalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemVerticalBorderThickness = (double)newValue));
            dProp.Register(x => x.ItemContainerHorizontalBorderThickness, out ItemContainerHorizontalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemHorizontalBorderThickness = (double)newValue));
        }
        public OneMonthView View {
            get { return (OneMonthView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public OneMonthViewVisualDataBase VisualData {
            get { return (OneMonthViewVisualDataBase)GetValue(VisualDataProperty); }
            set { SetValue(VisualDataProperty, value); }
        }
        public Style ItemContainerAppointmentsContainerStyle {
            get { return (Style)GetValue(ItemContainerAppointmentsContainerStyleProperty); }
            set { SetValue(ItemContainerAppointmentsContainerStyleProperty, value); }
        }
        public Style ItemContainerDragAppointmentsContainerStyle {
            get { return (Style)GetValue(ItemContainerDragAppointmentsContainerStyleProperty); }
            set { SetValue(ItemContainerDragAppointmentsContainerStyleProperty, value); }
        }
        public double ItemContainerVerticalBorderThickness {
            get { return (double)GetValue(ItemContainerVerticalBorderThicknessProperty); }
            set { SetValue(ItemContainerVerticalBorderThicknessProperty, value); }
        }
        public double ItemContainerHorizontalBorderThickness {
            get { return (double)GetValue(ItemContainerHorizontalBorderThicknessProperty); }
            set { SetValue(ItemContainerHorizontalBorderThicknessProperty, value); }
        }
        /// <summary>
        /// Base initialization runs before the copies. Later changes reach the child only through
        /// the callbacks in the static constructor, so a new setting must be added both there and
        /// here.
        /// </summary>
        protected override void InitChildProperties(OneMonthWeekContainerPanel child) {
            base.InitChildProperties(child);
            child.View = View;
            child.VisualData = VisualData;
            child.AppointmentsContainerStyle = ItemContainerAppointmentsContainerStyle;
            child.DragAppointmentsContainerStyle = ItemContainerDragAppointmentsContainerStyle;
            child.ItemVerticalBorderThickness = ItemContainerVerticalBorderThickness;
            child.ItemHorizontalBorderThickness = ItemContainerHorizontalBorderThickness;
        }
        protected override OneMonthWeekContainerPanel CreateChildCore() {
            return new OneMonthWeekContainerPanel();
        }
    }
}
