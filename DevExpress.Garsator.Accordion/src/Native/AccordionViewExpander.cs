/*
 * Expander for accordion view items that reports its child's desired height as its own measured
 * height. It keeps MinWidth at the larger of two separately settable minimums, ContentMinWidth and
 * ItemMinWidth. IsContentCollapsed is a plain flag with no change handling here.
 */
using DevExpress.Garsator.Core;
using System;
using System.Windows;

namespace DevExpress.Garsator.Accordion.Native {
    public class AccordionViewExpander : DXExpander {
        public static readonly DependencyProperty IsContentCollapsedProperty =
            DependencyProperty.Register("IsContentCollapsed", typeof(bool), typeof(AccordionViewExpander), new PropertyMetadata(false));
        public static readonly DependencyProperty ContentMinWidthProperty =
            DependencyProperty.Register("ContentMinWidth", typeof(double), typeof(AccordionViewExpander), new PropertyMetadata(0.0, (d, e) => ((AccordionViewExpander)d).OnMinWidthChanged()));
        public static readonly DependencyProperty ItemMinWidthProperty =
            DependencyProperty.Register("ItemMinWidth", typeof(double), typeof(AccordionViewExpander), new PropertyMetadata(0.0, (d, e) => ((AccordionViewExpander)d).OnMinWidthChanged()));

        public bool IsContentCollapsed {
            get { return (bool)GetValue(IsContentCollapsedProperty); }
            set { SetValue(IsContentCollapsedProperty, value); }
        }
        public double ContentMinWidth {
            get { return (double)GetValue(ContentMinWidthProperty); }
            set { SetValue(ContentMinWidthProperty, value); }
        }
        public double ItemMinWidth {
            get { return (double)GetValue(ItemMinWidthProperty); }
            set { SetValue(ItemMinWidthProperty, value); }
        }

        protected override Size MeasureOverride(Size constraint) {
            // Width stays as the base measures it; only the height is replaced by the child's.
            var res = base.MeasureOverride(constraint);
            if(Child != null) {
                res.Height = Child.DesiredSize.Height;
            }
            return res;
        }
        void OnMinWidthChanged() {
            // For example, ContentMinWidth 120 and ItemMinWidth 48 give a MinWidth of 120.
            SetValue(MinWidthProperty, Math.Max(ContentMinWidth, ItemMinWidth));
        }
    }
}
