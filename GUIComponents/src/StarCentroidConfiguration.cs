using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Settings of the star search: the delay between two locations (ms), the radius of the
    /// centroid box (px) and the minimum signal to noise ratio. Values outside a control's range
    /// are clamped to it.
    /// </summary>
    public partial class StarCentroidConfiguration : UserControl
    {
        public StarCentroidConfiguration()
        {
            InitializeComponent();
        }

        public int DelayBetweenLocations
        {
            get { return (int)numericUpDownDelay.Value; }
            set { numericUpDownDelay.Value = Math.Max(numericUpDownDelay.Minimum, Math.Min(numericUpDownDelay.Maximum, value)); }
        }

        public int StarRadius
        {
            get { return (int)numericUpDownStarRadius.Value; }
            set { numericUpDownStarRadius.Value = Math.Max(numericUpDownStarRadius.Minimum, Math.Min(numericUpDownStarRadius.Maximum, value)); }
        }

        public int MinSNR
        {
            get { return (int)numericUpDownMinSNR.Value; }
            set { numericUpDownMinSNR.Value = Math.Max(numericUpDownMinSNR.Minimum, Math.Min(numericUpDownMinSNR.Maximum, value)); }
        }
    }
}
