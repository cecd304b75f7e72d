namespace CPP_DS_CapSample
{
    /// <summary>Reads the tracker's native records: points, the hot-pixel map and the video frame rate.</summary>
    public static unsafe class Interop
    {
        public static float GetPointX(nint point)
        {
            return point == 0 ? 0 : Module1.GetPointAxis((AO.Point*)point, 0);
        }

        public static float GetPointY(nint point)
        {
            return point == 0 ? 0 : Module1.GetPointAxis((AO.Point*)point, 1);
        }

        public static int GetNumOfHotPixels(nint map)
        {
            return map == 0 ? 0 : ((HotPixelArray*)map)->Count;
        }

        public static HotPixel* GetHotArrayPixel(nint map, int index)
        {
            return ((HotPixelArray*)map)->Pixels + index;
        }

        /// <summary>The chosen video format's frame rate, or 0.</summary>
        public static float GetFPS(ZENMETIXVideoCapture.Capture* capture)
        {
            if (capture == null || capture->DS.Camera == null || capture->DS.Camera->Format == null)
                return 0;
            return (float)(10000000.0 / capture->DS.Camera->Format->AvgTimePerFrame);
        }
    }
}
