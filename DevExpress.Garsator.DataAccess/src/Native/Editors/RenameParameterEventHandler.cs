/*
 * Declares a public delegate for events that carry RenameParameterEventArgs.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public delegate void RenameParameterEventHandler(object sender, RenameParameterEventArgs e);
}
