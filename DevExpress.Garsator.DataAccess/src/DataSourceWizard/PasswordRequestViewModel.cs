/*
 * Holds the state of a password prompt for one file: the entered password, a save-password choice,
 * a message text and an error flag.
 */
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    public class PasswordRequestViewModel : ImmutableObject {
        public string FileName { get; set; }
        public string Password { get; set; }
        public bool SavePassword { get; set; }
        public string JustificationText { get; set; }
        public bool IsError { get; set; }
    }
}
