/*
 * Loads images by name from an image resource assembly that the static constructor tries to load
 * once. If that load throws, the PNG and stream loaders return null, while the SVG loaders still
 * call the resource cache. PNG lookups append a size suffix and are memoized in a per-thread
 * dictionary, so each thread keeps its own cache and ClearCache empties only the calling thread's
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using DevExpress.Images;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;

namespace DevExpress.IxriVik.Utils {
	public static class ExternalResourceImageLoader {
		const int initialCapacity = 500;
		readonly static string PngImageSuffix = ".png";
		readonly static string SmallImageSuffix = "_16x16.png";
		readonly static string LargeImageSuffix = "_32x32.png";
		readonly static bool imagesIsAvailable;

		static readonly string SvgImageSuffix = ".svg";
		static Dictionary<string, Image> ImageCache { get { return imageCacheStorage.Value; } }

		public static bool ImagesIsAvailable { get { return imagesIsAvailable; } }

		/// <summary>
		/// Each thread gets its own dictionary on first access, sized to the processor count.
		/// </summary>
		static readonly ThreadLocal<Dictionary<string, Image>> imageCacheStorage = new ThreadLocal<Dictionary<string, Image>>(() => new Dictionary<string, Image>(Environment.ProcessorCount));

		/// <summary>
		/// The flag is set once per app domain, and any load failure leaves it false.
		/// </summary>
		static ExternalResourceImageLoader() {
			try {
				AppDomain.CurrentDomain.Load("DevExpress.Images.v20.1, Version=20.1.12.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a");
				imagesIsAvailable = true;
			}
			catch {
				imagesIsAvailable = false;
			}
		}

		public static Image LoadSmallImage(string imageName) {
			return LoadImageCore(imageName, SmallImageSuffix);
		}

		public static Image LoadLargeImage(string imageName) {
			return LoadImageCore(imageName, LargeImageSuffix);
		}

		public static Image LoadImage(string imageName)
		{
			return LoadImageCore(imageName, PngImageSuffix);
		}

		/// <summary>
		/// A null or empty name returns null without caching. The key includes the suffix, so
		/// "Save" is cached separately as "Save_16x16.png" and "Save_32x32.png". Null results are
		/// cached too, so a missing image is not looked up again on that thread.
		/// </summary>
		static Image LoadImageCore(string imageName, string suffix) {
			if (string.IsNullOrEmpty(imageName))
				return null;
			imageName += suffix;
			Image image;
			if (ImageCache.TryGetValue(imageName, out image))
				return image;
			image = GetResourceImage(imageName);
			ImageCache.Add(imageName, image);
			return image;
		}
		internal static Image GetResourceImage(string name, ImageType imageType = ImageType.Image) {
			if (!imagesIsAvailable)
				return null;
			Stream stream = ImageResourceCache.Default.GetResourceByFileName(name, imageType);
			if (stream is null)
				return null;
			// The lock keeps two threads decoding the same stream object from interleaving the
			// rewind and the reads. The rewind makes decoding start at the beginning even after
			// earlier reads.
			lock(stream)
			{
				if (stream.CanSeek)
				{
					stream.Seek(0, SeekOrigin.Begin);
				}
				return Image.FromStream(stream);
			}
		}
		/// <summary>
		/// Returns the stream rewound when it is seekable, without locking, or null when images are
		/// unavailable or the name is not found.
		/// </summary>
		internal static Stream GetResourceStream(string name, ImageType imageType = ImageType.Image)
		{
			if (!imagesIsAvailable) return null;
			Stream stream = ImageResourceCache.Default.GetResourceByFileName(name, imageType);
			if (stream != null && stream.CanSeek) {
				stream.Seek(0, SeekOrigin.Begin);
			}
			return stream;
		}

		public static Stream CreateSvgStream(string name)
		{
			return GetResourceStream(name, ImageType.Svg);
		}

		public static SvgImage LoadSvgImage(string name)
		{
			// The single-argument overload uses the "RichEdit" category.
			return LoadSvgImage("RichEdit", name);
		}

		public static SvgImage LoadSvgImage(string category, string name)
		{
			return ImageResourceCache.Default.GetSvgImageByFileNameAndCategory(name + SvgImageSuffix, category);
		}


		/// <summary>
		/// Images in the cache are removed but not disposed.
		/// </summary>
		public static void ClearCache() {
			ImageCache.Clear();
		}
	}
}
