// Stand-in for the diagram core's connector-routing custom action (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Diagram.Core.CustomActions {
    public class ActionAffectsConnectorsRouting {
    }
}
