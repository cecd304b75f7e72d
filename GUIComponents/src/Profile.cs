/*
 * A plain mutable record of public fields with no logic or validation, so any code holding a
 * reference can read or overwrite each setting directly.
 */
namespace GUIComponents
{
    using System;
    using System.Windows.Forms;

    public class Profile
    {
        public int MotorSpeed;
        public int Delay;
        public int FramesToSkip;
        public int Feedback;
        public string FriendlyName;
        public string UserName;
        public Guid SubType;
        public string SubTypeName;
        public int Width;
        public int Height;
        public int AverageTimeBetweenFrames;
        public int DitherSize;
    }
}
