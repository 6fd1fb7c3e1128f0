// Stand-in for the docking library's layout group (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public class LayoutGroup : BaseLayoutItem {
        public BaseLayoutItemCollection Items { get; set; }
        protected virtual void OnDataContextChanged(object value) {
        }
    }
}
