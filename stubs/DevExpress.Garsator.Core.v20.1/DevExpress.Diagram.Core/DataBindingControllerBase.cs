// Stand-in for the diagram core's data binding controller base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    /// <summary>
    /// PopulateDiagram does nothing and CreateTemplateItem returns null here, whereas DevExpress
    /// builds diagram items from the bound data.
    /// </summary>
    public abstract class DataBindingControllerBase {
        public void OnAttached() { }
        public void OnDetaching() { }
        public void BeginInit() { }
        public void EndInit() { }
        public void PopulateDiagram() { }
        public void OnItemsSourceChanged() { }
        public void OnNotificationToSourceChanged() { }
        public object CreateTemplateItem(object dataObject, string templateName, bool isConnector, TemplateItemNotFoundBehavior notFoundBehavior) { return default; }
        public enum TemplateItemNotFoundBehavior {
            UseConstructorItem
        }
    }
}
