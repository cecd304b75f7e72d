namespace AO
{
    /// <summary>A point in frame pixels.</summary>
    public struct Point
    {
        public float x, y;
    }
}
