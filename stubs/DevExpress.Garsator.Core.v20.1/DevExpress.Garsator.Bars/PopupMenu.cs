// Stand-in for the control suite's popup menu (absent framework).
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class PopupMenu : System.Windows.Controls.Primitives.Popup {
        protected virtual void OnHasVisibleItemsChanged(bool newValue) {
        }
        protected virtual bool HasVisibleItems() {
            return default;
        }
        /// <summary>
        /// Items is null in this stub, unlike the library's ready collection.
        /// </summary>
        public ObservableCollection<IBarItem> Items { get; }
    }
}
