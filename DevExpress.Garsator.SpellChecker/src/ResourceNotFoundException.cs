/*
 * Exception whose message quotes the URI of a resource that was not found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.SpellChecker {
	public class ResourceNotFoundException : Exception {
		public ResourceNotFoundException(Uri resource) : base(string.Format("Resource \"{0}\" not found.", resource)) {
		}
	}
}
