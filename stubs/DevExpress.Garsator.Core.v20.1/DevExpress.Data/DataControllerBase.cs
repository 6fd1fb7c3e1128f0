// Stand-in for the data layer's data controller base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Data {
    public abstract class DataControllerBase {
        public const int NewItemRowHandle = default;
    }
}
