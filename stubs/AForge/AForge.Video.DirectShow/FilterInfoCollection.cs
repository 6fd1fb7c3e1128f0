// Stand-in for the camera library's device list (library not in any registry): a plain stand-in that finds no device.
using System;
using System.Collections;

namespace AForge.Video.DirectShow
{
    public class FilterInfoCollection : CollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
        }
    }
}
