// Stand-in for the spell checker's dictionary URI checks (absent framework).
using System;
namespace DevExpress.Garsator.SpellChecker.Native {
    public static class UriValidator {
        public static void Validate(Uri uri) {
        }
        public static void RaiseResourceNotFoundException(Uri uri) {
        }
    }
}
