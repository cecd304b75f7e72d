using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Shows the name of the current settings profile.
    /// </summary>
    public partial class CameraProfile : UserControl
    {
        public CameraProfile()
        {
            InitializeComponent();
        }

        private void CameraProfile_Load(object sender, EventArgs e)
        {
            // Before ConfigurationManagement.Init there is no dataset, and the name stays "---".
            if (ConfigurationManagement.DS == null)
                return;

            DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
            if (p != null && !p.IsNameNull())
                labelProfileName.Text = p.Name;
        }
    }
}
