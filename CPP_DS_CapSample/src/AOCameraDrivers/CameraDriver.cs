namespace AOCameraDrivers
{
    /// <summary>
    /// A camera driver record. Handle indexes Sample_Utils' table of live driver objects; the
    /// driver kinds below start with this record, so a pointer to one is a CameraDriver pointer.
    /// </summary>
    public struct CameraDriver
    {
        public int Handle;
        public bool CanBin;
        public float PixelSizeX, PixelSizeY;
    }

    public struct SSAGDriver
    {
        public CameraDriver Base;
        public bool NoiseReduction;
    }

    public struct ASCOMCameraDriver
    {
        public CameraDriver Base;
    }

    public struct LodeStarDriver
    {
        public CameraDriver Base;
    }
}
