using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Shows the last guiding values: the star position (px), the guiding error (px) and the AO
    /// correction (steps). The bars show the correction against the AO unit's travel.
    /// </summary>
    public partial class GuidingCurrentValues : UserControl
    {
        public GuidingCurrentValues()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The largest correction in steps; it is the full length of the correction bars.
        /// </summary>
        public int MaxMovement
        {
            set
            {
                progressBarCorrX.Maximum = value;
                progressBarCorrY.Maximum = value;
            }
        }

        public void UpdateData(float x, float y, float errorX, float errorY, int corrX, int corrY)
        {
            labelX.Text = Math.Round(x, 1).ToString();
            labelY.Text = Math.Round(y, 1).ToString();
            labelErrorX.Text = Math.Round(errorX, 2).ToString();
            labelErrorY.Text = Math.Round(errorY, 2).ToString();
            labelCorrX.Text = corrX.ToString();
            labelCorrY.Text = corrY.ToString();
            // The bars show the size of the correction in either direction, cut at the maximum.
            progressBarCorrX.Value = Math.Min(Math.Abs(corrX), progressBarCorrX.Maximum);
            progressBarCorrY.Value = Math.Min(Math.Abs(corrY), progressBarCorrY.Maximum);
        }
    }
}
