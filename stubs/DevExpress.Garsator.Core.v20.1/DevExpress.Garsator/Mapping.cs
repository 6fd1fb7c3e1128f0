// Stand-in for the control suite's field mapping, used by the gantt view and the scheduler (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
namespace DevExpress.Garsator {
    public class Mapping {
        public string FieldName { get; set; }
        public IValueConverter ActualConverter { get; set; }
        public IValueConverter Converter { get; set; }
        public void Freeze() { }
    }
}
