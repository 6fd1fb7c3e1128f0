// Stand-in for the camera library's new-frame event handler (library not in any registry).
namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}
