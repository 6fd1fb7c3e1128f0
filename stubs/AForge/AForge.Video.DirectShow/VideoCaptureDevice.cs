// Stand-in for the camera library's capture device (library not in any registry): a plain device that delivers no frames.
namespace AForge.Video.DirectShow
{
    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string deviceMoniker)
        {
        }

        public event NewFrameEventHandler NewFrame;

        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = true;
        }

        public void SignalToStop()
        {
        }

        public void WaitForStop()
        {
            IsRunning = false;
        }
    }
}
