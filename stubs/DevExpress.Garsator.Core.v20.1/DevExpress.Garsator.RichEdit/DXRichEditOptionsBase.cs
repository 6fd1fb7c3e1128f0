// Stand-in for the control suite's bindable wrapper base over the rich-text engine's options (absent framework).
using System;
using System.Windows;
using DevExpress.Utils.Controls;
namespace DevExpress.Garsator.RichEdit {
    public abstract class DXRichEditOptionsBase<T> : Freezable where T : BaseOptions {
        public T Source { get; private set; }
        public event EventHandler SpecialPropertyChanged;
        protected internal void SetSource(T source) {
        }
        protected internal virtual void Invalidate() {
        }
        protected virtual void OnSourceChanged() {
        }
        protected bool UpdateSourceProperty(Action action) {
            return default;
        }
        protected void SetPropertyValue(DependencyProperty property, object value) {
        }
        protected virtual void UpdateSourceProperties() {
        }
        protected virtual void UpdateOwnProperties() {
        }
        public virtual void Reset() {
        }
        protected void ResetProperty(DependencyProperty property) {
        }
        protected void RaiseSpecialPropertyChanged() {
        }
        protected static TValue GetDefaultValue<TValue>(DependencyProperty property) {
            return default(TValue);
        }
    }
}
