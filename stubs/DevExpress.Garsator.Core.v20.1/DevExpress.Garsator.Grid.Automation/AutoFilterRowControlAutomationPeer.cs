// Stand-in for the control suite's auto filter row automation peer (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Automation {
	public class AutoFilterRowControlAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
		public AutoFilterRowControlAutomationPeer(FrameworkElement owner) : base(owner) { }
	}
}
