// Stand-in for the camera library's device description (library not in any registry).
namespace AForge.Video.DirectShow
{
    public class FilterInfo
    {
        public FilterInfo(string monikerString, string name)
        {
            MonikerString = monikerString;
            Name = name;
        }

        public string Name { get; }
        public string MonikerString { get; }
    }
}
