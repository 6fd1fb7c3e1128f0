/*
 * Declares an internal delegate for events that carry ParameterCreatedEventArgs.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors {
    delegate void ParameterCreatedEventHandler(object sender, ParameterCreatedEventArgs e);
}
