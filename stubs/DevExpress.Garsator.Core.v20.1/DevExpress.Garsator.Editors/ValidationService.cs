// Stand-in for the control suite's validation service attached properties (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors {
    public static class ValidationService {
        public static readonly DependencyProperty HasValidationErrorProperty;
    }
}
