/*
 * Exposes whether the attached tab control has validation errors as a bindable property. On
 * attach, a one-way binding copies the control's ValidationService.HasValidationError value into
 * the private HasError property. The change callback of HasError then writes the value to the
 * public HasValidationError, which leaves the public property free to be bound from markup.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Diagram.Native {
    public class PageSetupValidationBehavior : Behavior<DXTabControl> {
        public static readonly DependencyProperty HasValidationErrorProperty =
            DependencyProperty.Register("HasValidationError",typeof(bool),typeof(PageSetupValidationBehavior),
                new PropertyMetadata(false));
        /// <summary>
        /// Starts as false and changes through the HasError callback or through a direct set.
        /// </summary>
        public bool HasValidationError {
            get { return (bool)GetValue(HasValidationErrorProperty); }
            set { SetValue(HasValidationErrorProperty,value); }
        }
        /// <summary>
        /// This property is private and has no CLR wrapper, and it serves only as the target of the
        /// binding made in OnAttached.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register("HasError",typeof(bool),typeof(PageSetupValidationBehavior), 
                new PropertyMetadata(false, (d,e) => ((PageSetupValidationBehavior)d).PropertyChanged((bool)e.NewValue)));

        /// <summary>
        /// Enabling the behavior in design mode lets the error state update inside the designer as
        /// well.
        /// </summary>
        public PageSetupValidationBehavior() {
            InteractionHelper.SetBehaviorInDesignMode(this,InteractionBehaviorInDesignMode.Enabled);
        }
        protected override void OnAttached() {
            base.OnAttached();
            BindingOperations.SetBinding(this, HasErrorProperty,
                new Binding() {
                    Path = new PropertyPath(ValidationService.HasValidationErrorProperty),
                    Source = AssociatedObject,
                    Mode = BindingMode.OneWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
        }
        void PropertyChanged(bool NewValue) {
            HasValidationError = NewValue;
        }
        protected override void OnDetaching() {
            BindingOperations.ClearBinding(this,HasValidationErrorProperty);
            base.OnDetaching();
        }
    }
}
