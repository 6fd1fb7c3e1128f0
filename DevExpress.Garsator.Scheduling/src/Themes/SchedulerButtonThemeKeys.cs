/*
 * Style keys for scheduler buttons: more up and down, backward and forward navigation, the
 * resource navigator buttons, and the date navigation panel's back and next buttons.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerButtonThemeKeys {
        MoreButton_UpStyle,
        MoreButton_DownStyle,
        NavigationButton_BackwardStyle,
        NavigationButton_ForwardStyle,
        ResourceNavigatorButton_FirstStyle,
        ResourceNavigatorButton_PrevPageStyle,
        ResourceNavigatorButton_PrevItemStyle,
        ResourceNavigatorButton_NextItemStyle,
        ResourceNavigatorButton_NextPageStyle,
        ResourceNavigatorButton_LastStyle,
        ResourceNavigatorButton_PlusStyle,
        ResourceNavigatorButton_MinusStyle,

        /// <summary>
        /// The date navigation panel styles come last, so inserting keys above them would shift
        /// their implicit values.
        /// </summary>
        DateNavigationPanelButton_BackStyle,
        DateNavigationPanelButton_NextStyle
    }
}
