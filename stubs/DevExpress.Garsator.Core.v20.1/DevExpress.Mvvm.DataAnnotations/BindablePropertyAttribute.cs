// Stand-in for the control suite's bindable property attribute (absent framework).
using System;

namespace DevExpress.Mvvm.DataAnnotations {
    [AttributeUsage(AttributeTargets.Property)]
    public class BindablePropertyAttribute : Attribute {
        public string OnPropertyChangedMethodName { get; set; }
    }
}
