/*
 * Holds a single key, which names the resource tree's template.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum ResourceTreeThemeKeys {
        Template
    }
}
