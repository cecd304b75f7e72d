namespace ZENMETIXVideoCapture
{
    /// <summary>A video capture session: the DirectShow device list and the chosen device.</summary>
    public struct Capture
    {
        public CaptureDS DS;
    }

    public unsafe struct CaptureDS
    {
        public CameraList Cameras;
        public Camera* Camera;
    }

    public unsafe struct CameraList
    {
        public int Count;
        public Camera* Items;

        public Camera* this[int index]
        {
            get { return Items + index; }
        }
    }

    /// <summary>A video device: its name, its formats and the format chosen.</summary>
    public unsafe struct Camera
    {
        public char* Name;
        public CameraCapList Capabilities;
        public CameraCap* Format;
    }

    public unsafe struct CameraCapList
    {
        public int Count;
        public CameraCap* Items;

        public CameraCap* this[int index]
        {
            get { return Items + index; }
        }
    }

    /// <summary>A video format: codec, size and frame time in 100 ns units.</summary>
    public unsafe struct CameraCap
    {
        public char* CodecStr;
        public int Width, Height;
        public _GUID CodecGuid;
        public long AvgTimePerFrame;
    }
}
