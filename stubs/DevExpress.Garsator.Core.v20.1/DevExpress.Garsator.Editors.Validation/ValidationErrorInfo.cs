// Stand-in for a type of the control suite's editor validation namespace, which the part imports without naming any of its types (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Validation {
    public class ValidationErrorInfo {
    }
}
