// Stand-in for the control suite's editor validation error (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Validation {
    public class ValidationErrorInfo {
    }
}
