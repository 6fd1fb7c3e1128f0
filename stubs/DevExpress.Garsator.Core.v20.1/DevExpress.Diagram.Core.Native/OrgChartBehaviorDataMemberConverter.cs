// Stand-in for the diagram core's org chart data member type converter (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public class OrgChartBehaviorDataMemberConverter : System.ComponentModel.TypeConverter {
    }
}
