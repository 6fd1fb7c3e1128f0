/*
 * States of a query: None as the zero default, Processing, and the end states Canceled and Done.
 */
namespace DevExpress.Garsator.Dialogs.Native {
	enum QueryStatus {
		None,
		Processing,
		Canceled,
		Done
	}
}
