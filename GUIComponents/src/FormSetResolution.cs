using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Edits the current profile's sampling, in arcseconds per pixel, which LogGraph uses to
    /// show errors in arcseconds. OK stores it and saves the configuration.
    /// </summary>
    public partial class FormSetResolution : Form
    {
        public FormSetResolution()
        {
            InitializeComponent();

            DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
            if (p != null)
            {
                try
                {
                    // A missing value, or one outside the control's range, keeps the designer
                    // default.
                    numericUpDownSampling.Value = (decimal)p.Sampling;
                }
                catch { }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
            if (p != null)
            {
                p.Sampling = (float)numericUpDownSampling.Value;
                ConfigurationManagement.Save();
            }
        }
    }
}
