/*
 * Bindable wrapper over a single Excel FieldInfo. Name, Selected and Type have no storage of their
 * own; they read and write the wrapped field directly. After each change the callback passed at
 * creation runs, which lets the owning page react.
 */
using System;
using DevExpress.DataAccess.Excel;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using ViewModelSource = DevExpress.Mvvm.POCO.ViewModelSource;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class FieldInfoViewModel {
        readonly FieldInfo field;
        readonly Action onChangedAction;

        internal static FieldInfoViewModel Create(FieldInfo field,Action onChangedAction) {
            // Built through ViewModelSource, so the generated subclass raises property
            // notifications and calls OnChanged. This is why the constructor is protected.
            return ViewModelSource.Create(() => new FieldInfoViewModel(field, onChangedAction));
        }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChanged))]
        public virtual string Name {
            get { return this.field.Name; }
            set { this.field.Name = value; }
        }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChanged))]
        public virtual bool Selected {
            get { return this.field.Selected; }
            set { this.field.Selected = value; }
        }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChanged))]
        public virtual Type Type {
            get { return this.field.Type; }
            set { this.field.Type = value; }
        }

        protected FieldInfoViewModel(FieldInfo field, Action onChangedAction) {
            this.field = field;
            this.onChangedAction = onChangedAction;
        }

        protected void OnChanged() {
            onChangedAction();
        }
    }
}
