/*
 * Links the six row-editing permissions of a
 * DevExpress.XtraSpreadsheet.SpreadsheetRowBehaviorOptions object, reached through the base
 * class's Source, to WPF dependency properties of type DocumentCapability. Each property's change
 * callback passes a Source assignment to UpdateSourceProperty. UpdateProperty and
 * UpdateAllProperties carry Source values back in with SetCurrentValue. UpdateSourceProperties
 * writes out only the properties that no longer equal their default. The class has the same shape
 * as the column options class, and only the wrapped XtraSpreadsheet type differs.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using DevExpress.Garsator.Core;
    using DevExpress.XtraSpreadsheet;
    using System;
    using System.ComponentModel;
    using System.Windows;

    public class SpreadsheetRowBehaviorOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetRowBehaviorOptions> {
        /// <summary>
        /// One identifier per row permission. Each name string registered below is also the key
        /// that UpdateProperty matches, so renaming one without the other would leave that property
        /// unreachable by name.
        /// </summary>
        public static readonly DependencyProperty InsertProperty;
        public static readonly DependencyProperty DeleteProperty;
        public static readonly DependencyProperty ResizeProperty;
        public static readonly DependencyProperty AutoFitProperty;
        public static readonly DependencyProperty HideProperty;
        public static readonly DependencyProperty UnhideProperty;

        /// <summary>
        /// Every registration uses DocumentCapability.Default as the initial value, so a new
        /// instance reports Default for all six until something assigns or copies in another value.
        /// </summary>
        static SpreadsheetRowBehaviorOptions() {
            Type insertOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type insertPropertyType = typeof(DocumentCapability);
            // The delegate runs only on a real change of effective value, so setting a property
            // twice to the same capability sends a single update to Source.
            PropertyMetadata insertMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnInsertChanged((DocumentCapability)e.NewValue);
            });
            InsertProperty = DependencyProperty.Register("Insert", insertPropertyType, insertOwnerType, insertMetadata);
            Type deleteOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type deletePropertyType = typeof(DocumentCapability);
            PropertyMetadata deleteMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnDeleteChanged((DocumentCapability)e.NewValue);
            });
            DeleteProperty = DependencyProperty.Register("Delete", deletePropertyType, deleteOwnerType, deleteMetadata);
            Type resizeOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type resizePropertyType = typeof(DocumentCapability);
            PropertyMetadata resizeMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnResizeChanged((DocumentCapability)e.NewValue);
            });
            ResizeProperty = DependencyProperty.Register("Resize", resizePropertyType, resizeOwnerType, resizeMetadata);
            Type autoFitOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type autoFitPropertyType = typeof(DocumentCapability);
            PropertyMetadata autoFitMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnAutoFitChanged((DocumentCapability)e.NewValue);
            });
            AutoFitProperty = DependencyProperty.Register("AutoFit", autoFitPropertyType, autoFitOwnerType, autoFitMetadata);
            Type hideOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type hidePropertyType = typeof(DocumentCapability);
            PropertyMetadata hideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnHideChanged((DocumentCapability)e.NewValue);
            });
            HideProperty = DependencyProperty.Register("Hide", hidePropertyType, hideOwnerType, hideMetadata);
            Type unhideOwnerType = typeof(SpreadsheetRowBehaviorOptions);
            Type unhidePropertyType = typeof(DocumentCapability);
            PropertyMetadata unhideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetRowBehaviorOptions)d).OnUnhideChanged((DocumentCapability)e.NewValue);
            });
            UnhideProperty = DependencyProperty.Register("Unhide", unhidePropertyType, unhideOwnerType, unhideMetadata);
        }

        /// <summary>
        /// The setter stores the value through SetValue, and the static callback does the Source
        /// update, so this wrapper holds no logic of its own; the other five wrappers are built the
        /// same way.
        /// </summary>
        [Description("Gets or sets the document's capability to insert new rows. This is a dependency property.")]
        public DocumentCapability Insert {
            get { return (DocumentCapability)base.GetValue(InsertProperty); }
            set { base.SetValue(InsertProperty, value); }
        }

        [Description("Gets or sets the document's capability to delete rows. This is a dependency property.")]
        public DocumentCapability Delete {
            get { return (DocumentCapability)base.GetValue(DeleteProperty); }
            set { base.SetValue(DeleteProperty, value); }
        }

        /// <summary>
        /// Resize here governs row heights, in contrast to the column options, where the same
        /// property name governs column widths.
        /// </summary>
        [Description("Gets or sets the document's capability to change row heights. This is a dependency property.")]
        public DocumentCapability Resize {
            get { return (DocumentCapability)base.GetValue(ResizeProperty); }
            set { base.SetValue(ResizeProperty, value); }
        }

        [Description("Gets or sets the document's capability to adjust row height to accommodate cell content. This is a dependency property.")]
        public DocumentCapability AutoFit {
            get { return (DocumentCapability)base.GetValue(AutoFitProperty); }
            set { base.SetValue(AutoFitProperty, value); }
        }

        [Description("Gets or sets the document's capability to hide rows. This is a dependency property.")]
        public DocumentCapability Hide {
            get { return (DocumentCapability)base.GetValue(HideProperty); }
            set { base.SetValue(HideProperty, value); }
        }

        [Description("Gets or sets the document's capability to unhide rows. This is a dependency property.")]
        public DocumentCapability Unhide {
            get { return (DocumentCapability)base.GetValue(UnhideProperty); }
            set { base.SetValue(UnhideProperty, value); }
        }

        /// <summary>
        /// The captured value is the new value from the callback, and the Source assignment runs
        /// only when UpdateSourceProperty invokes the lambda; the other five handlers differ only
        /// in the Source property they assign.
        /// </summary>
        private void OnInsertChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Insert = value);
        }

        private void OnDeleteChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Delete = value);
        }

        private void OnResizeChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Resize = value);
        }

        private void OnAutoFitChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.AutoFit = value);
        }

        private void OnHideChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Hide = value);
        }

        private void OnUnhideChanged(DocumentCapability value) {
            UpdateSourceProperty(() => base.Source.Unhide = value);
        }

        /// <summary>
        /// Each check compares the current value with what GetDefaultValue reports for that
        /// property and skips the assignment on a match. As a result, a Source already configured
        /// elsewhere keeps its setting for every property left at Default here. For example, with
        /// Insert and Delete changed and the rest at Default, exactly two Source properties are
        /// assigned.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if (this.Insert != (DocumentCapability)base.GetDefaultValue(InsertProperty)) {
                base.Source.Insert = this.Insert;
            }
            if (this.Delete != (DocumentCapability)base.GetDefaultValue(DeleteProperty)) {
                base.Source.Delete = this.Delete;
            }
            if (this.Resize != (DocumentCapability)base.GetDefaultValue(ResizeProperty)) {
                base.Source.Resize = this.Resize;
            }
            if (this.AutoFit != (DocumentCapability)base.GetDefaultValue(AutoFitProperty)) {
                base.Source.AutoFit = this.AutoFit;
            }
            if (this.Hide != (DocumentCapability)base.GetDefaultValue(HideProperty)) {
                base.Source.Hide = this.Hide;
            }
            if (this.Unhide != (DocumentCapability)base.GetDefaultValue(UnhideProperty)) {
                base.Source.Unhide = this.Unhide;
            }
        }

        /// <summary>
        /// The names are matched by exact string comparison in a fixed order, and at most one
        /// branch runs. An unknown or differently cased name is silently ignored. SetCurrentValue
        /// leaves any binding on the target property in place, where SetValue would replace it.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if (propertyName == "Insert") {
                base.SetCurrentValue(InsertProperty, value);
            }
            else if (propertyName == "Delete") {
                base.SetCurrentValue(DeleteProperty, value);
            }
            else if (propertyName == "Resize") {
                base.SetCurrentValue(ResizeProperty, value);
            }
            else if (propertyName == "AutoFit") {
                base.SetCurrentValue(AutoFitProperty, value);
            }
            else if (propertyName == "Hide") {
                base.SetCurrentValue(HideProperty, value);
            }
            else if (propertyName == "Unhide") {
                base.SetCurrentValue(UnhideProperty, value);
            }
        }

        /// <summary>
        /// SetCurrentValue here keeps any existing binding and fires the change callbacks. A value
        /// that differs from the current one is therefore sent back to Source.
        /// </summary>
        protected override void UpdateAllProperties() {
            // Source is read once per property, in declaration order. A callback triggered by one
            // line can write to Source before the following lines read it.
            SetCurrentValue(InsertProperty, base.Source.Insert);
            SetCurrentValue(DeleteProperty, base.Source.Delete);
            SetCurrentValue(ResizeProperty, base.Source.Resize);
            SetCurrentValue(AutoFitProperty, base.Source.AutoFit);
            SetCurrentValue(HideProperty, base.Source.Hide);
            SetCurrentValue(UnhideProperty, base.Source.Unhide);
        }
    }
}
