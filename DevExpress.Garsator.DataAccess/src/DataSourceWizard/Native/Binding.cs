/*
 * Supplies two WPF helpers: a one-way converter that turns a JSON schema node into display text,
 * and a behavior that makes a grid button delete a row. The converter returns itself from
 * ProvideValue, so XAML can use it inline as a markup extension. The behavior reads its View and
 * Row dependency properties only when the command runs, so both can be bound after the behavior is
 * attached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Utils;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class JsonNodeTypeConverter : MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null passes through unchanged, so an empty cell stays empty.
            if (value == null)
                return value;
            JsonSchemaNode node = Guard.ArgumentMatchType<JsonSchemaNode>(value, nameof(value));
            // A node that is not a property shows its kind as the enum's ToString text. A property
            // node shows the short name of its value type, as produced by TypeNamesHelper.
            if(node.NodeType != JsonNodeType.Property)
                return node.NodeType.ToString();
            else
                return TypeNamesHelper.ShortName(node.Type);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Conversion is one-way, so a binding that writes back gets NotSupportedException.
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            // Returning the same instance lets XAML use the converter directly as a markup
            // extension, with no resource declaration.
            return this;
        }
    }

    public class ButtonInfoDeleteRowBehavior : DevExpress.Mvvm.UI.Interactivity.Behavior<ButtonInfo> {
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty RowProperty;
        public GridViewBase View {
            get { return (GridViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public int Row {
            get { return (int)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }
        static ButtonInfoDeleteRowBehavior() {
            var dependencyPropertyRegistrator = DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<ButtonInfoDeleteRowBehavior>.New();
            dependencyPropertyRegistrator.Register(d => d.View, out ViewProperty, (GridViewBase)null);
            // Row stays at -1 until a binding sets it.
            dependencyPropertyRegistrator.Register(d => d.Row, out RowProperty, -1);
        }
        protected override void OnAttached() {
            base.OnAttached();
            CommandButtonInfo commandButtonInfo = AssociatedObject;
            // The lambda reads View and Row when the command executes, not when it is attached.
            // View must therefore be set before the button is pressed.
            commandButtonInfo.Command = new DevExpress.Mvvm.DelegateCommand(() => { View.DeleteRow(Row); });
        }
        protected override void OnDetaching() {
            ((CommandButtonInfo)this.AssociatedObject).Click -= this.OnClick;
            base.OnDetaching();
        }
        private void OnClick(object sender, RoutedEventArgs e) {
            View.DeleteRow(Row);
        }
    }
}
