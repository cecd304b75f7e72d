using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Asks for the observing site: latitude and longitude in degrees, and the time zone in hours.
    /// IsSave tells whether the user saved them.
    /// </summary>
    public partial class FormLocation : Form
    {
        public bool IsSave;

        public FormLocation()
        {
            InitializeComponent();
            IsSave = false;
        }

        // Values outside a control's range are clamped to it, so a bad stored value cannot make
        // the form throw.
        public float Latitude
        {
            get { return (float)numericUpDownLatitude.Value; }
            set { numericUpDownLatitude.Value = Math.Max(numericUpDownLatitude.Minimum, Math.Min(numericUpDownLatitude.Maximum, (decimal)value)); }
        }

        public float Longitude
        {
            get { return (float)numericUpDownLongitude.Value; }
            set { numericUpDownLongitude.Value = Math.Max(numericUpDownLongitude.Minimum, Math.Min(numericUpDownLongitude.Maximum, (decimal)value)); }
        }

        public float Timezone
        {
            get { return (float)numericUpDownTimezone.Value; }
            set { numericUpDownTimezone.Value = Math.Max(numericUpDownTimezone.Minimum, Math.Min(numericUpDownTimezone.Maximum, (decimal)value)); }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            IsSave = true;
            Close();
        }
    }
}
