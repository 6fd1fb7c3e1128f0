// Stand-in for the gantt view's edit state (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Gantt;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Gantt;
namespace DevExpress.Garsator.Gantt.Native {
    public class GanttViewEditState {
        public bool AllowNavigation { get; }
        public bool AllowUIUpdate { get; }
        public void ApplyForInvisibleNode(GanttRowData rowData) { }
        public void ApplyForVisibleNode(GanttRowData rowData) { }
        public GanttViewEditState ProcessKeyDown(Key key) { return default; }
        public GanttViewEditState ProcessViewMouseMove() { return default; }
        public GanttViewEditState ProcessViewMouseUp() { return default; }
        public GanttViewEditState ProcessRowControlMouseEnter(GanttRowControl rowControl) { return default; }
        public GanttViewEditState ProcessRowControlMouseLeave(GanttRowControl rowControl) { return default; }
        public GanttViewEditState ProcessOutputConnectorDragThumbMouseDown(OutputConnectorDragThumb thumb) { return default; }
        public GanttViewEditState ProcessConnectorDragThumbMouseEnter(ConnectorDragThumbBase thumb) { return default; }
        public GanttViewEditState ProcessConnectorDragThumbMouseLeave(ConnectorDragThumbBase thumb) { return default; }
        public GanttViewEditState ProcessTaskValueBeginEdit(GanttTaskDragThumb thumb, GanttTaskInteractionControl interactionControl, double value) { return default; }
        public GanttViewEditState ProcessTaskValueFinishEdit(double value) { return default; }
        public GanttViewEditState ProcessTaskValueChanging(double value) { return default; }
        public GanttViewEditState ProcessLostMouseCapture(MouseButtonState leftButtonState) { return default; }
        public GanttViewEditState ProcessConnectorMouseEnter(GanttConnector connector) { return default; }
        public GanttViewEditState ProcessConnectorMouseLeave(GanttConnector connector) { return default; }
        public GanttViewEditState ProcessFakeOutputConnectorDragThumbShown(OutputConnectorDragThumb thumb, GanttConnector connector) { return default; }
        public GanttViewEditState ProcessStripLineMouseEnter(StripLineControl stripLine) { return default; }
        public GanttViewEditState ProcessStripLineMouseLeave(StripLineControl stripLine) { return default; }
        public GanttViewEditState ProcessNavigation() { return default; }
    }
}
