// Stand-in for the control suite's postponed action with data (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
    public class PostponedAction<T> {
        public PostponedAction(Func<T> createData, Action<T> action, Func<bool> postpone) { }
        public void DoIfPostponed() { }
        public void DoOrPostpone(Func<T, T> update) { }
    }
}
