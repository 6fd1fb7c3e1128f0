/*
 * Customizes a FilterEditorControl by answering its query events: which group types and group
 * operations it offers, which operand kinds it allows, and which parameter names a condition may
 * refer to. Handlers and the parameter-query subscription are attached in OnAttached and removed
 * in OnDetaching. There the stored unsubscribe action is called and then cleared.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Core.FilteringUI;
    using DevExpress.Garsator.Core.FilteringUI.Native;

    public class FilterEditorControlCustomizationBehavior : Behavior<FilterEditorControl> {
        public static readonly DependencyProperty ParametersProperty;
        public static readonly DependencyProperty SelectedParameterProperty;
        static FilterEditorControlCustomizationBehavior() {
            DependencyPropertyRegistrator<FilterEditorControlCustomizationBehavior>.New()
            .Register(d => d.Parameters, out ParametersProperty, null)
            .Register(d => d.SelectedParameter, out SelectedParameterProperty, null);
        }
        Action unsubscribeGetParameters;
        /// <summary>
        /// Each nullable flag replaces the matching event value only when it is set. Null leaves
        /// the editor's own value in place.
        /// </summary>
        public bool? AllowAnd { get; set; }
        public bool? AllowOr { get; set; }
        public bool? AllowNotAnd { get; set; }
        public bool? AllowNotOr { get; set; }
        public bool? AllowAddCondition { get; set; }
        public bool? AllowAddCustomExpression { get; set; }
        public bool? AllowAddGroup { get; set; }
        /// <summary>
        /// Both data-kind switches default to true, so column and parameter operands stay available
        /// unless they are turned off.
        /// </summary>
        public bool AllowParameterDataKind { get; set; } = true;
        public bool AllowColumnDataKind { get; set; } = true;
        public IEnumerable<IParameter> Parameters {
            get { return (IEnumerable<IParameter>)GetValue(ParametersProperty); }
            set { SetValue(ParametersProperty, value); }
        }
        public IParameter SelectedParameter {
            get { return (IParameter)GetValue(SelectedParameterProperty); }
            set { SetValue(SelectedParameterProperty, value); }
        }
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.QueryGroupOperations += OnQueryGroupOperations;
            AssociatedObject.QueryGroupTypes += OnQueryGroupTypes;
            AssociatedObject.QueryOperands += OnQueryOperands;
            // The helper returns the action that removes this subscription. It is kept so
            // OnDetaching can undo it.
            unsubscribeGetParameters = FilterEditorHelper.SubscribeQueryParametersAndGetUnsubscribeAction(AssociatedObject,
                GetParameters);
        }
        void OnQueryOperands(object sender, QueryOperandsEventArgs e) {
            e.AllowValueOperand = true;
            e.AllowPropertyOperand = AllowColumnDataKind;
            // Value operands are always allowed. Parameter operands also need a non-null
            // Parameters sequence, which matches GetParameters returning null in that case.
            e.AllowParameterOperand = AllowParameterDataKind && Parameters != null;
        }
        protected virtual IList<string> GetParameters(CriteriaOperator arg, string fieldName, Type fieldType,
            FilterEditorCriteriaOperatorType operatorType) {
            // Only the parameters listed before SelectedParameter are offered, compared by
            // reference. With A, B, C and B selected, the result is just "A". With no selection,
            // or a selection that is not in the list, every name is returned. The criteria, field
            // name, field type and operator type are not used.
            var parameters = Parameters?.TakeWhile(x => x != SelectedParameter).ToList();
            return parameters?.Select(x => x.Name).ToList();
        }
        void OnQueryGroupTypes(object sender, QueryGroupTypesEventArgs e) {
            e.AllowAnd = AllowAnd ?? e.AllowAnd;
            e.AllowOr = AllowOr ?? e.AllowOr;
            e.AllowNotAnd = AllowNotAnd ?? e.AllowNotAnd;
            e.AllowNotOr = AllowNotOr ?? e.AllowNotOr;
        }
        void OnQueryGroupOperations(object sender, QueryGroupOperationsEventArgs e) {
            e.AllowAddCondition = AllowAddCondition ?? e.AllowAddCondition;
            e.AllowAddCustomExpression = AllowAddCustomExpression ?? e.AllowAddCustomExpression;
            e.AllowAddGroup = AllowAddGroup ?? e.AllowAddGroup;
        }
        protected override void OnDetaching() {
            AssociatedObject.QueryGroupOperations -= OnQueryGroupOperations;
            AssociatedObject.QueryGroupTypes -= OnQueryGroupTypes;
            AssociatedObject.QueryOperands -= OnQueryOperands;
            unsubscribeGetParameters?.Invoke();
            unsubscribeGetParameters = null;
            base.OnDetaching();
        }
    }
}
