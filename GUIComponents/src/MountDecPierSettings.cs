using System;
using System.Windows.Forms;
using ASCOM.Interface;

namespace GUIComponents
{
    /// <summary>
    /// Declination, side of pier and rotator angle for a mount calibration. A value marked
    /// automatic comes from a connected device, and its control is locked.
    /// </summary>
    public partial class MountDecPierSettings : UserControl
    {
        public MountDecPierSettings()
        {
            InitializeComponent();
            comboBoxSide.SelectedIndex = 0;
        }

        /// <summary>
        /// Whole degrees. Values outside -90..90 are clamped.
        /// </summary>
        public int Declination
        {
            get { return (int)numericUpDownDeclination.Value; }
            set { numericUpDownDeclination.Value = Math.Max(numericUpDownDeclination.Minimum, Math.Min(numericUpDownDeclination.Maximum, value)); }
        }

        /// <summary>
        /// The list holds Unknown, East and West, in that order.
        /// </summary>
        public PierSide MountSide
        {
            get
            {
                if (comboBoxSide.SelectedIndex == 1)
                    return PierSide.pierEast;
                if (comboBoxSide.SelectedIndex == 2)
                    return PierSide.pierWest;
                return PierSide.pierUnknown;
            }
            set
            {
                if (value == PierSide.pierEast)
                    comboBoxSide.SelectedIndex = 1;
                else if (value == PierSide.pierWest)
                    comboBoxSide.SelectedIndex = 2;
                else
                    comboBoxSide.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Whole degrees of the rotator, 0 to 359. Values outside are clamped.
        /// </summary>
        public int Angle
        {
            get { return (int)numericUpDownAngle.Value; }
            set { numericUpDownAngle.Value = Math.Max(numericUpDownAngle.Minimum, Math.Min(numericUpDownAngle.Maximum, value)); }
        }

        public bool IsDecAuto
        {
            set { numericUpDownDeclination.Enabled = !value; }
        }

        public bool IsSideAuto
        {
            set { comboBoxSide.Enabled = !value; }
        }

        public bool IsAngleAuto
        {
            set { numericUpDownAngle.Enabled = !value; }
        }
    }
}
