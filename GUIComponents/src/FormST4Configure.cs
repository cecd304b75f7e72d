using System;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Edits the mount guiding settings of the current profile. OK stores them, saves the
    /// configuration and closes with DialogResult.OK.
    /// </summary>
    public partial class FormST4Configure : Form
    {
        public FormST4Configure()
        {
            InitializeComponent();

            // The engine's Engine.GuideType, listed by value because this part cannot reference
            // the engine.
            comboBoxMountGuideType.Items.Add(new ComboBoxItem("ST4 (AO unit guide port)", 0));
            comboBoxMountGuideType.Items.Add(new ComboBoxItem("ASCOM PulseGuide", 1));
            comboBoxMountGuideType.SelectedIndex = 0;

            DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
            if (p == null)
                return;

            try
            {
                // A value that cannot be read (a profile saved without it) or is out of a
                // control's range stops here; that control and the ones after it keep their
                // designer defaults.
                numericUpDownRACalTime.Value = p.RACalTime;
                numericUpDownDECCalTime.Value = p.DECCalTime;
                numericUpDownActvLvl.Value = p.ActvLvl;
                numericUpDownRASettleLvl.Value = p.RASettleLvl;
                numericUpDownDECSettleLvl.Value = p.DECSettleLvl;
                numericUpDownDelayBetweenMountBumps.Value = p.DelayBetweenMountBumps;
                checkBoxInvertDEC.Checked = p.InvertDEC;
                checkBoxInvertRA.Checked = p.InvertRA;
                foreach (ComboBoxItem item in comboBoxMountGuideType.Items)
                {
                    if ((int)item.GetValue() == p.MountGuideType)
                        comboBoxMountGuideType.SelectedItem = item;
                }
                numericUpDownParallelError.Value = (decimal)p.ParallelError;
                numericUpDownOrthogonalError.Value = (decimal)p.OrthogonalError;
                checkBoxUseCalibrationBox.Checked = p.UseCalibrationBox;
                numericUpDownCalibrationBoxSize.Value = p.CalibrationBoxSize;
            }
            catch { }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
            if (p == null)
                return;

            p.RACalTime = (int)numericUpDownRACalTime.Value;
            p.DECCalTime = (int)numericUpDownDECCalTime.Value;
            p.ActvLvl = (int)numericUpDownActvLvl.Value;
            p.RASettleLvl = (int)numericUpDownRASettleLvl.Value;
            p.DECSettleLvl = (int)numericUpDownDECSettleLvl.Value;
            p.DelayBetweenMountBumps = (int)numericUpDownDelayBetweenMountBumps.Value;
            p.InvertDEC = checkBoxInvertDEC.Checked;
            p.InvertRA = checkBoxInvertRA.Checked;
            p.MountGuideType = (int)((ComboBoxItem)comboBoxMountGuideType.SelectedItem).GetValue();
            p.ParallelError = (float)numericUpDownParallelError.Value;
            p.OrthogonalError = (float)numericUpDownOrthogonalError.Value;
            p.UseCalibrationBox = checkBoxUseCalibrationBox.Checked;
            p.CalibrationBoxSize = (Int16)numericUpDownCalibrationBoxSize.Value;
            ConfigurationManagement.Save();
        }
    }
}
