// Stand-in for the gantt view's resource links selector contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Gantt;
namespace DevExpress.Garsator.Gantt.Native {
    public interface IResourceLinksSelector {
        GanttResourceLinkMappings ResourceLinkMappings { get; }
        IEnumerable SelectResourceLinks(object content);
    }
}
