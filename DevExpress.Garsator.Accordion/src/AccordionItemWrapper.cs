/*
 * Adapts an AccordionItem into a standalone DependencyObject that exposes the item as an
 * INavigationItem and ICommandSource. The constructor binds each wrapper property by name to the
 * matching property of the wrapped item, so the wrapper follows the item's header, templates,
 * command settings and data context. Header is not bound: it is recomputed as text from Content
 * each time Content changes. ClearItemBindings detaches the wrapper by removing those bindings and
 * dropping the item reference. After it runs, the peek form lookup returns null.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Accordion;
using DevExpress.Mvvm.Native;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.Accordion {
    public class AccordionItemWrapper : DependencyObject, INavigationItem, INotifyPropertyChanged, ICommandSource {
        /// <summary>
        /// The item that every binding uses as its source; it is set to null by ClearItemBindings.
        /// </summary>
        internal AccordionItem wrappedItem;
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty ContentProperty;
        public static readonly DependencyProperty ContentTemplateProperty;
        public static readonly DependencyProperty ContentTemplateSelectorProperty;
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty CommandParameterProperty;
        public static readonly DependencyProperty CommandTargetProperty;
        public static readonly DependencyProperty DataContextProperty;
        public static readonly DependencyProperty PeekFormTemplateProperty;
        public static readonly DependencyProperty PeekFormTemplateSelectorProperty;
        /// <summary>
        /// Only Content has a change callback, which keeps Header in sync with it; the other
        /// properties are plain storage filled by the bindings.
        /// </summary>
        static AccordionItemWrapper() {
            var registrator = DependencyPropertyRegistrator<AccordionItemWrapper>.New()
                .Register(owner => owner.Header, out HeaderProperty, (string)null)
                .Register(owner => owner.Content, out ContentProperty, (object)null, owner => owner.OnContentChanged())
                .Register(owner => owner.ContentTemplate, out ContentTemplateProperty, (DataTemplate)null)
                .Register(owner => owner.ContentTemplateSelector, out ContentTemplateSelectorProperty, (DataTemplateSelector)null)
                .Register(owner => owner.Command, out CommandProperty, (ICommand)null)
                .Register(owner => owner.CommandParameter, out CommandParameterProperty, (object)null)
                .Register(owner => owner.CommandTarget, out CommandTargetProperty, (IInputElement)null)
                .Register(owner => owner.DataContext, out DataContextProperty, (object)null)
                .Register(owner => owner.PeekFormTemplate, out PeekFormTemplateProperty, (DataTemplate)null)
                .Register(owner => owner.PeekFormTemplateSelector, out PeekFormTemplateSelectorProperty, (DataTemplateSelector)null);
        }
        /// <summary>
        /// The item must be stored before SetupItemBindings runs, because each binding takes
        /// wrappedItem as its Source at the moment it is created.
        /// </summary>
        public AccordionItemWrapper(AccordionItem item) {
            this.wrappedItem = item;
            SetupItemBindings();
        }
        void SetupItemBindings() {
            // Content mirrors the item's Header, not its content, and the two header template
            // properties map the same way onto ContentTemplate and ContentTemplateSelector.
            SetItemBinding(ContentProperty, HeaderedItemsControl.HeaderProperty);
            SetItemBinding(ContentTemplateProperty, HeaderedItemsControl.HeaderTemplateProperty);
            SetItemBinding(ContentTemplateSelectorProperty, HeaderedItemsControl.HeaderTemplateSelectorProperty);
            SetItemBinding(CommandProperty, AccordionItem.CommandProperty);
            SetItemBinding(CommandParameterProperty, AccordionItem.CommandParameterProperty);
            SetItemBinding(CommandTargetProperty, AccordionItem.CommandTargetProperty);
            // DependencyObject has no DataContext of its own, so the wrapper copies the item's
            // FrameworkElement.DataContext into this property.
            SetItemBinding(DataContextProperty, FrameworkElement.DataContextProperty);
            SetItemBinding(PeekFormTemplateProperty, AccordionItem.PeekFormTemplateProperty);
            SetItemBinding(PeekFormTemplateSelectorProperty, AccordionItem.PeekFormTemplateSelectorProperty);
        }
        /// <summary>
        /// Clearing a binding returns the property to its default of null. For Content this also
        /// fires OnContentChanged, which resets Header to an empty string.
        /// </summary>
        internal void ClearItemBindings() {
            ClearItemBinding(ContentProperty);
            ClearItemBinding(ContentTemplateProperty);
            ClearItemBinding(ContentTemplateSelectorProperty);
            ClearItemBinding(CommandProperty);
            ClearItemBinding(CommandParameterProperty);
            ClearItemBinding(CommandTargetProperty);
            ClearItemBinding(DataContextProperty);
            ClearItemBinding(PeekFormTemplateProperty);
            ClearItemBinding(PeekFormTemplateSelectorProperty);
            this.wrappedItem = null;
        }
        /// <summary>
        /// Turns Content into display text: null gives an empty string, and any other value gives
        /// its ToString. For example, a header of 42 makes Header "42".
        /// </summary>
        void OnContentChanged() {
            Header = Content.Return(x => x.ToString(), () => string.Empty);
        }
        /// <summary>
        /// The binding path is the item property's registered Name, so for
        /// HeaderedItemsControl.HeaderProperty the path is "Header" on wrappedItem. This works only
        /// when the wrapped item exposes a CLR or dependency property with exactly that name.
        /// </summary>
        void SetItemBinding(DependencyProperty property, DependencyProperty itemProperty) {
            BindingOperations.SetBinding(this, property, new Binding(itemProperty.Name) { Source = wrappedItem });
        }
        void ClearItemBinding(DependencyProperty property) {
            BindingOperations.ClearBinding(this, property);
        }
        /// <summary>
        /// Asks the item for its resolved template through GetActualPeekFormTemplate instead of
        /// reading this wrapper's PeekFormTemplate property. When wrappedItem is null, for example
        /// after ClearItemBindings, it returns null instead of throwing.
        /// </summary>
        DataTemplate INavigationItem.PeekFormTemplate {
            get { return wrappedItem.Return(x => x.GetActualPeekFormTemplate(), () => (DataTemplate)null); }
        }
        event PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// The interface event is implemented explicitly over a private field, so handlers are
        /// reachable only through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { propertyChanged += value; } remove { propertyChanged -= value; } }
        protected AccordionView View { get { return AccordionView.GetCurrentView(this); } }
        /// <summary>
        /// Raises the event only when called directly; the dependency property changes in this
        /// class do not go through it.
        /// </summary>
        internal void RaisePropertyChanged(string propertyName) {
            if(propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Set only by OnContentChanged in this class, since no binding targets it.
        /// </summary>
        public string Header {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        public object Content {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public DataTemplate ContentTemplate {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }
        public DataTemplateSelector ContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }
        public ICommand Command {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        public object CommandParameter {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
        public IInputElement CommandTarget {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }
        public object DataContext {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }
        public DataTemplate PeekFormTemplate {
            get { return (DataTemplate)GetValue(PeekFormTemplateProperty); }
            set { SetValue(PeekFormTemplateProperty, value); }
        }
        public DataTemplateSelector PeekFormTemplateSelector {
            get { return (DataTemplateSelector)GetValue(PeekFormTemplateSelectorProperty); }
            set { SetValue(PeekFormTemplateSelectorProperty, value); }
        }
    }
}
