/*
 * Mirrors the six column-editing permissions of a
 * DevExpress.XtraSpreadsheet.SpreadsheetColumnBehaviorOptions instance, held by the base class as
 * Source, and exposes each one as a WPF dependency property of type DocumentCapability. A change
 * made on this side fires a property-changed callback. That callback calls a private On...Changed
 * method, which passes a setter for the matching Source property to UpdateSourceProperty. Values
 * coming the other way arrive by name through UpdateProperty, or all at once through
 * UpdateAllProperties. UpdateSourceProperties pushes to Source only the values that differ from
 * the registered default, so properties left untouched do not overwrite Source.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using DevExpress.Garsator.Core;
    using DevExpress.XtraSpreadsheet;
    using System;
    using System.ComponentModel;
    using System.Windows;

    public class SpreadsheetColumnBehaviorOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetColumnBehaviorOptions> {
        /// <summary>
        /// Identifiers for the six dependency properties, each assigned once in the static
        /// constructor; the name given at registration must match both the CLR wrapper name and the
        /// string that UpdateProperty tests for it.
        /// </summary>
        public static readonly DependencyProperty InsertProperty;
        public static readonly DependencyProperty DeleteProperty;
        public static readonly DependencyProperty ResizeProperty;
        public static readonly DependencyProperty AutoFitProperty;
        public static readonly DependencyProperty HideProperty;
        public static readonly DependencyProperty UnhideProperty;

        /// <summary>
        /// Registers every property with DocumentCapability.Default as its default and a callback
        /// that casts the sender back to this class and forwards the new value. WPF raises that
        /// callback only when the effective value actually changes, so assigning a value equal to
        /// the current one never reaches Source.
        /// </summary>
        static SpreadsheetColumnBehaviorOptions() {
            Type insertOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type insertPropertyType = typeof(DocumentCapability);
            // Casting e.NewValue to DocumentCapability holds because the property is registered
            // with that type, and WPF rejects values of any other type before the callback runs.
            PropertyMetadata insertMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnInsertChanged((DocumentCapability)e.NewValue);
            });
            InsertProperty = DependencyProperty.Register("Insert", insertPropertyType, insertOwnerType, insertMetadata);
            Type deleteOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type deletePropertyType = typeof(DocumentCapability);
            PropertyMetadata deleteMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnDeleteChanged((DocumentCapability)e.NewValue);
            });
            DeleteProperty = DependencyProperty.Register("Delete", deletePropertyType, deleteOwnerType, deleteMetadata);
            Type resizeOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type resizePropertyType = typeof(DocumentCapability);
            PropertyMetadata resizeMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnResizeChanged((DocumentCapability)e.NewValue);
            });
            ResizeProperty = DependencyProperty.Register("Resize", resizePropertyType, resizeOwnerType, resizeMetadata);
            Type autoFitOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type autoFitPropertyType = typeof(DocumentCapability);
            PropertyMetadata autoFitMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnAutoFitChanged((DocumentCapability)e.NewValue);
            });
            AutoFitProperty = DependencyProperty.Register("AutoFit", autoFitPropertyType, autoFitOwnerType, autoFitMetadata);
            Type hideOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type hidePropertyType = typeof(DocumentCapability);
            PropertyMetadata hideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnHideChanged((DocumentCapability)e.NewValue);
            });
            HideProperty = DependencyProperty.Register("Hide", hidePropertyType, hideOwnerType, hideMetadata);
            Type unhideOwnerType = typeof(SpreadsheetColumnBehaviorOptions);
            Type unhidePropertyType = typeof(DocumentCapability);
            PropertyMetadata unhideMetadata = new FrameworkPropertyMetadata(DocumentCapability.Default, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e) {
                ((SpreadsheetColumnBehaviorOptions)d).OnUnhideChanged((DocumentCapability)e.NewValue);
            });
            UnhideProperty = DependencyProperty.Register("Unhide", unhidePropertyType, unhideOwnerType, unhideMetadata);
        }

        /// <summary>
        /// This wrapper, like the other five, only reads and writes the dependency property. Source
        /// is updated by the registered callback, so calling SetValue directly has the same effect
        /// as using the setter.
        /// </summary>
        [Description("Gets or sets the document's capability to insert new columns. This is a dependency property.")]
        public DocumentCapability Insert {
            get { return (DocumentCapability)base.GetValue(InsertProperty); }
            set { base.SetValue(InsertProperty, value); }
        }

        [Description("Gets or sets the document's capability to delete columns. This is a dependency property.")]
        public DocumentCapability Delete {
            get { return (DocumentCapability)base.GetValue(DeleteProperty); }
            set { base.SetValue(DeleteProperty, value); }
        }

        [Description("Gets or sets the document's capability to change column width. This is a dependency property.")]
        public DocumentCapability Resize {
            get { return (DocumentCapability)base.GetValue(ResizeProperty); }
            set { base.SetValue(ResizeProperty, value); }
        }

        [Description("Gets or sets the document's capability to adjust the column width to accommodate cell content. This is a dependency property.")]
        public DocumentCapability AutoFit {
            get { return (DocumentCapability)base.GetValue(AutoFitProperty); }
            set { base.SetValue(AutoFitProperty, value); }
        }

        [Description("Gets or sets the document's capability to hide columns. This is a dependency property.")]
        public DocumentCapability Hide {
            get { return (DocumentCapability)base.GetValue(HideProperty); }
            set { base.SetValue(HideProperty, value); }
        }

        [Description("Gets or sets the document's capability to unhide columns. This is a dependency property.")]
        public DocumentCapability Unhide {
            get { return (DocumentCapability)base.GetValue(UnhideProperty); }
            set { base.SetValue(UnhideProperty, value); }
        }

        /// <summary>
        /// The assignment to Source is handed to UpdateSourceProperty as a lambda instead of being
        /// run here, so that method controls the write; the other five handlers follow the same
        /// pattern.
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
        /// Copies to Source only the properties whose current value differs from the one
        /// GetDefaultValue returns, and leaves the matching Source value untouched for any property
        /// still at its default. For example, if only Hide holds a non-default value, just
        /// Source.Hide is assigned and the other five keep whatever Source already had.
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
        /// Applies one Source value by name, using SetCurrentValue so that a binding on the
        /// property survives. The names are compared exactly and are case-sensitive. A name that
        /// matches none of the six falls through every branch and changes nothing. value must be a
        /// DocumentCapability, or WPF rejects it.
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
        /// Copies all six values from Source with SetCurrentValue, so any binding stays in place.
        /// A value that differs from the current one fires its callback and
        /// is written back to Source.
        /// </summary>
        protected override void UpdateAllProperties() {
            // Each SetCurrentValue may fire its callback before the next line runs, so Source can
            // receive writes while this method is still reading its remaining values.
            SetCurrentValue(InsertProperty, base.Source.Insert);
            SetCurrentValue(DeleteProperty, base.Source.Delete);
            SetCurrentValue(ResizeProperty, base.Source.Resize);
            SetCurrentValue(AutoFitProperty, base.Source.AutoFit);
            SetCurrentValue(HideProperty, base.Source.Hide);
            SetCurrentValue(UnhideProperty, base.Source.Unhide);
        }
    }
}
