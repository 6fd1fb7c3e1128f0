/*
 * Enumerates two print image formats: Bitmap and Metafile.
 */
namespace DevExpress.TreeMap.Native {
    public enum PrintImageFormat { Bitmap, Metafile }
}
