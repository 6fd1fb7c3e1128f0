/*
 * Declares a service that renders a feedback image for a shape, group shape or picture within
 * given pixel bounds.
 */
using System.Drawing;
using DevExpress.XtraSpreadsheet.Model;


namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	#region IShapeFeedbackImageService
	public interface IShapeFeedbackImageService {
		ImageResult GetFeedbackImage(ModelShapeBase shape, Rectangle bounds);
		/// <summary>
		/// C# picks among these overloads by the argument's compile-time type, so callers must pass
		/// the most specific type they hold.
		/// </summary>
		ImageResult GetFeedbackImage(GroupShape shape, Rectangle bounds);
		ImageResult GetFeedbackImage(Picture picture, Rectangle bounds);
	}
	#endregion
}
