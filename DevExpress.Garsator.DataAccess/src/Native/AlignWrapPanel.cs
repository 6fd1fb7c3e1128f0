/*
 * Lays out children in rows that run left to right and wrap when the next child would pass the
 * available width, and can center short rows under the first full row. Measuring adds up child
 * widths row by row and returns the smallest size that holds every row. Arranging repeats the same
 * row breaks on the measured DesiredSize values and hands each row to ArrangeLine. The first row
 * that has to wrap sets two values that all later rows share: its child count, which is used to
 * center shorter rows, and the width given to the very first child, which then becomes every
 * child's width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native {
    public class AlignWrapPanel : WrapPanel {
        #region DependencyProperties
        /// <summary>
        /// Changing the alignment re-runs measurement through AffectsMeasure, and that also leads
        /// to a new arrange pass.
        /// </summary>
        public static readonly DependencyProperty HorizontalContentAlignmentProperty
            = DependencyProperty.Register("HorizontalContentAlignment", typeof (HorizontalAlignment), typeof (AlignWrapPanel),
                new FrameworkPropertyMetadata(HorizontalAlignment.Left,
                    FrameworkPropertyMetadataOptions.AffectsMeasure));
        #endregion

        #region Dependency Property Accessors
        public HorizontalAlignment HorizontalContentAlignment {
            get { return (HorizontalAlignment) GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }
        #endregion

        protected override Size MeasureOverride(Size constraint) {
            Size curLineSize = new Size();
            Size panelSize = new Size();

            #region Normal Wrap Panel Measure pass

            var children = InternalChildren;
            for (int i = 0; i < children.Count; i++) {
                UIElement child = children[i];

                //measure the child 
                child.Measure(constraint);
                Size childSize = child.DesiredSize;

                // Each child is measured against the full constraint, not against the space left
                // in its row. A row closes when adding this child would pass the width. With a
                // width of 100 and children 40, 40 and 30, the third child starts a second row
                // because 80 + 30 > 100. With an infinite width this test is never true, so every
                // child stays in one row.
                if (curLineSize.Width + childSize.Width > constraint.Width) //need to switch to another line 
                {
                    panelSize.Width = Math.Max(curLineSize.Width, panelSize.Width);
                    panelSize.Height += curLineSize.Height;
                    curLineSize = childSize;

                    // A child wider than the whole constraint is counted at once as a row of its
                    // own, and the running row is reset to empty so the next child starts fresh.
                    if (childSize.Width > constraint.Width) //if the child is bigger than the available with
                    {
                        panelSize.Width = Math.Max(childSize.Width, panelSize.Width);
                        panelSize.Height += childSize.Height;
                        curLineSize = new Size();
                    }
                } else //continue to accumulate a line
                  {
                    curLineSize.Width += childSize.Width;
                    curLineSize.Height = Math.Max(childSize.Height, curLineSize.Height);
                }
            }
            #endregion

            // Adds the last open row, which the loop never closes. In the example above the result
            // is 80 wide and as tall as both rows together.
            panelSize.Width = Math.Max(curLineSize.Width, panelSize.Width);
            panelSize.Height += curLineSize.Height;

            return panelSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds) {
            //in the second arrange pass, it will also perform the HorizontalContentAlignment calculations seting the offset accordingly
            int firstInLine = 0;
            Size curLineSize = new Size();
            double accumulatedHeight = 0;
            UIElementCollection children = InternalChildren;
            // -1 means no child width has been fixed yet. ArrangeLine sets it through ref on the
            // first child it places, and every later child reuses it.
            double maxWidth = -1;
            int firstCountInLine = -1;
            for (int i = 0; i < children.Count; i++) {
                Size sz = children[i].DesiredSize;
                if (curLineSize.Width + sz.Width > arrangeBounds.Width) //need to switch to another line
                {
                    // Records how many children fit in the first row that had to wrap. Only that
                    // first wrap sets the value.
                    if (firstCountInLine == -1) {
                        firstCountInLine = i - firstInLine;
                    }
                    ArrangeLine(accumulatedHeight, curLineSize, arrangeBounds.Width, firstInLine, i, ref maxWidth, firstCountInLine);

                    accumulatedHeight += curLineSize.Height;
                    curLineSize = sz;
                    firstInLine = i;
                } else //continue to accumulate a line
                  {
                    curLineSize.Width += sz.Width;
                    curLineSize.Height = Math.Max(sz.Height, curLineSize.Height);
                }
            }

            //arrange the last line, if any
            if (firstInLine < children.Count) {
                // If nothing wrapped, the single row's own count is used as the reference count,
                // so that row is never shorter than the reference and is not shifted.
                ArrangeLine(accumulatedHeight, curLineSize, arrangeBounds.Width, firstInLine, children.Count, ref maxWidth, firstCountInLine != -1 ? firstCountInLine : (children.Count - firstInLine));
            }

            return arrangeBounds;
        }

        void ArrangeLine(double y, Size lineSize, double boundsWidth, int start, int end, ref double maxWidth, int maxCount) {
            UIElementCollection children = InternalChildren;
            int count = end - start;
            double x = 0;

            if (HorizontalContentAlignment == HorizontalAlignment.Center) {
                x = (boundsWidth - lineSize.Width) / 2;
            } else if (HorizontalContentAlignment == HorizontalAlignment.Right) {
                x = (boundsWidth - lineSize.Width);
            }

            List<UIElement> stretchedItems = new List<UIElement>();
            for (int i = start; i < end; i++) {
                UIElement child = children[i];
                stretchedItems.Add(child);
            }

            // Decides the row's final starting x, whatever was set above. A centered row that
            // holds fewer children than the reference count is shifted by half a reference slot
            // for each missing child, and every other row starts at 0. For example, with a width
            // of 300, a reference count of 3 and a row of 1, space is 50 and x is 100.
            if (HorizontalContentAlignment == HorizontalAlignment.Center && (count < maxCount)) {
                double space = (boundsWidth / (maxCount * 2));
                x = space * (maxCount - count);
            } else {
                x = 0;
            }

            // The leftover width of the row is split evenly among its children and clamped to 0
            // when the row overflows. For example, three children 80 wide in a width of 300 leave
            // 60, so each gets 20 more and is 100 wide. With x = 100 from above, a lone last child
            // 100 wide then sits exactly in the middle.
            var remainingLine = (boundsWidth - lineSize.Width);
            var value = .0;
            if(stretchedItems.Any()) {
                value = remainingLine / stretchedItems.Count;
                value = value >= 0 ? value : 0;
            }
            for (int i = start; i < end; i++) {
                UIElement child = children[i];
                double width;
                // Once maxWidth is set, every child in every row takes that width whatever its own
                // DesiredSize is, which keeps the columns lined up.
                if(maxWidth != -1)
                    width = maxWidth;
                else {
                    if(stretchedItems.Contains(child))
                        width = child.DesiredSize.Width + value;
                    else
                        width = child.DesiredSize.Width;
                    if(maxWidth == -1)
                        maxWidth = width;
                }
                // Every child takes the row's full height, and x moves on by the width just given,
                // so children sit side by side.
                child.Arrange(new Rect(x, y, width, lineSize.Height));
                x += width;
            }
        }
    }
}
