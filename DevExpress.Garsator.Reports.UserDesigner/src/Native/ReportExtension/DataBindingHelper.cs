/*
 * Extension helpers that change data bindings and BeforePrint expression bindings on report
 * controls and then invalidate each control's bindings, plus builders for expression-editor data
 * and settings. UpdateBindingData and UpdateExpressionBindingData snapshot the current binding and
 * route the new value to SetBinding or SetExpression, which set or clear depending on null. Both
 * then return the snapshot, and passing that snapshot back restores the earlier state. Each change
 * to a control ends in DoInvalidate.
 */
using System;
using System.ComponentModel;
using DevExpress.Mvvm.Native;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Reports.UserDesigner.Editors.Native;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.Garsator.ExpressionEditor.Native;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting.Native;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.Design;
using DevExpress.Data.ChartDataSources;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension {
    public static class DataBindingHelper {
        /// <summary>
        /// Adds the binding without checking for one already on the same property, then
        /// invalidates.
        /// </summary>
        public static void SetDataBindingAndInvalidate(this XRControl control, XRBinding xrBinding) {
            control.DataBindings.Add(xrBinding);
            DoInvalidate(control);
        }
        public static void SetExpressionBindingAndInvalidate(this XRControl control, ExpressionBinding expressionBinding, string propertyName) {
            // Expression bindings are looked up only under the BeforePrint event. An existing
            // binding keeps its identity and takes the new Expression. The passed instance, with
            // its own event name and settings, is added only when none exists.
            var old = control.ExpressionBindings["BeforePrint", propertyName];
            if (old != null)
                old.Expression = expressionBinding.Expression;
            else
                control.ExpressionBindings.Add(expressionBinding);
            DoInvalidate(control);
        }
        /// <summary>
        /// When the property has no data binding, nothing is removed or invalidated.
        /// </summary>
        public static void ClearBindingAndInvalidate(this XRControl control, string propertyName) {
            var old = control.DataBindings[propertyName];
            if (old != null) {
                control.DataBindings.Remove(old);
                DoInvalidate(control);
            }
        }
        /// <summary>
        /// Same rule for the BeforePrint expression binding: no-op when absent.
        /// </summary>
        public static void ClearExpressionBindingAndInvalidate(this XRControl control, string propertyName) {
            var old = control.ExpressionBindings["BeforePrint", propertyName];
            if (old != null) {
                control.ExpressionBindings.Remove(old);
                DoInvalidate(control);
            }
        }
        /// <summary>
        /// GetInvalidator can yield null through its out argument; Do runs the lambda only for a
        /// non-null invalidator, so controls without one are left as they are.
        /// </summary>
        public static void DoInvalidate(XRControl control) {
            XRControlInvalidator invalidator;
            XRControlInvalidator.GetInvalidator(control, out invalidator);
            invalidator.Do(x => x.InvalidateDataBindings());
        }
        /// <summary>
        /// Accepts either a Parameter or an XRControl; any other component fails the XRControl
        /// cast. A parameter gets a parameter descriptor, and settings typed by its Type. A control
        /// gets a cross-tab descriptor if it is an XRCrossTabCell; otherwise it gets a report
        /// descriptor for the selected report itself or for the control's owning report. Control
        /// settings come from CreateExpressionSettings.
        /// </summary>
        public static ExpressionPropertyEditorData CreateExpressionEditorModel(XtraReportDiagramItem reportModel, IComponent selectedItem, Type resultType, object value, string path = null) {
            IReportExpressionEditorDescriptor selectedComponent;
            ExpressionEditorContext context;
            ExpressionEditorSettings settings;
            var parameter = selectedItem as Parameter;

            if (parameter != null) {
                selectedComponent = new ReportParameterExpressionEditorDescriptor((Parameter)selectedItem);
                settings = ExpressionEditorSettings.CreateForParameterExpression(parameter.Type);
                context = ExpressionEditorContextFactory.CreateDefault(selectedItem, selectedComponent, null, selectedComponent, settings, new ExpressionEditorColorProvider());
                // Emptied after creation, so the editor for a parameter's expression lists no
                // parameters.
                context.Parameters.Clear();
            } else {
                var control = (XRControl)selectedItem;
                var cell = control as XRCrossTabCell;
                selectedComponent = cell == null ? (IReportExpressionEditorDescriptor)new ReportExpressionEditorDescriptor(selectedItem as XtraReportBase ?? ((XRControl)selectedItem).Report) : new CrossTabExpressionEditorDescriptor(cell);
                settings = CreateExpressionSettings(reportModel, path, resultType, control);
                context = ExpressionEditorContextFactory.CreateDefault(selectedItem, selectedComponent, selectedComponent, selectedComponent, settings, new ExpressionEditorColorProvider());
            }
            return new ExpressionPropertyEditorData {
                ReportModel = reportModel,
                SelectedComponent = selectedComponent,
                ExpressionEditorContext = context,
                Value = value,
                ResultType = resultType
            };
        }
        /// <summary>
        /// Snapshots the current BeforePrint binding as a detached copy holding only its
        /// expression, then applies the new binding (null clears). A copy is required because
        /// SetExpressionBindingAndInvalidate overwrites the existing binding's Expression in place.
        /// Returning the live reference would therefore hand back the new expression. Returns null
        /// when no binding existed.
        /// </summary>
        internal static ExpressionBinding UpdateExpressionBindingData(ExpressionBinding expressionBinding, XRControl xrControl, string propertyName) {
            var oldExpressionBinding = xrControl.ExpressionBindings["BeforePrint", propertyName];
            ExpressionBinding oldData = oldExpressionBinding == null ? null : new ExpressionBinding("BeforePrint", propertyName, oldExpressionBinding.Expression);
            SetExpression(expressionBinding, xrControl, propertyName);
            return oldData;
        }
        /// <summary>
        /// Same snapshot-and-apply pattern for the data binding on the control's default bindable
        /// property, keeping only DataSource and DataMember.
        /// </summary>
        internal static Native.ReportExtensions.BindingData UpdateBindingData(Native.ReportExtensions.BindingData bindingData, XRControl xrControl) {
            var oldDataBinding = xrControl.DataBindings[xrControl.GetDefaultBindablePropertyName()];
            Native.ReportExtensions.BindingData oldData = oldDataBinding == null ? null : new Native.ReportExtensions.BindingData(oldDataBinding.DataSource, oldDataBinding.DataMember);
            SetBinding(bindingData, xrControl);
            return oldData;
        }

        static void SetExpression(ExpressionBinding newExpressionBinding, XRControl xrControl, string propertyName) {
            if (newExpressionBinding == null) {
                xrControl.ClearExpressionBindingAndInvalidate(propertyName);
            } else {
                xrControl.SetExpressionBindingAndInvalidate(newExpressionBinding, propertyName);
            }
        }

        static void SetBinding(Native.ReportExtensions.BindingData data, XRControl xrControl) {
            if (data == null) {
                // Both branches act only on the default bindable property, so other bound
                // properties are untouched.
                xrControl.ClearBindingAndInvalidate(xrControl.GetDefaultBindablePropertyName());
            } else {
                xrControl.SetDataBindingAndInvalidate(data.GetXRBinding(xrControl.GetDefaultBindablePropertyName(), string.Empty));
            }
        }

        internal static ExpressionEditorSettings CreateExpressionSettings(XtraReportDiagramItem model, string propertyPath, Type resultType, XRControl component) {
            // True only for an XRLabel with a running summary whose path ends in BeforePrintText;
            // any other component falls back to false.
            var isSummaryExpression = MayBe.Return(component as XRLabel, x => x.Summary.Running != SummaryRunning.None && propertyPath.EndsWith("BeforePrintText"), () => false);
            // In ExpressionsAdvanced mode the event is the first path segment, e.g.
            // PrintOnPage.Text gives PrintOnPage; in every other mode it is BeforePrint.
            string eventName = model.DataBindingMode == DataBindingMode.ExpressionsAdvanced ? propertyPath.Split('.').First() : "BeforePrint";
            // The control handed to the settings is the model's selected item, not the component
            // argument. The mode passed is Expressions whatever the model's own mode is.
            var reportModel = (XRControl)model.SelectedModel.XRObject;
            return ExpressionEditorSettings.CreateForExpressionBinding(resultType, isSummaryExpression, propertyPath, eventName, reportModel, DataBindingMode.Expressions);
        }
    }
}
