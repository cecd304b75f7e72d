/*
 * Checks configuration persistence and several GUIComponents controls, mostly without a camera.
 * FreshHome deletes the program's folders under the home directory and drops the loaded
 * configuration, so the next Init starts from nothing. ConfigFile gives the path where that
 * configuration XML is saved. Tests drive controls as a user would, by setting named controls and
 * clicking buttons. They reach private handlers and fields through reflection. Where a handler
 * opens a modal dialog, a WinForms timer clicks the dialog's accept button from inside its message
 * loop.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AOGuiding;
using GUIComponents;
using Xunit;

public class GUIComponentsTests
{
    /// <summary>
    /// Mono reads HOME once, when the runtime starts, so test.runsettings gives the test run a
    /// HOME of its own. This empties the program's folders in it and unloads the configuration.
    /// </summary>
    public static string FreshHome()
    {
        // With HOME set for the run, the Personal folder resolves to that directory.
        string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        // Nothing is deleted unless the home directory lies under /tmp/.
        Assert.StartsWith("/tmp/", home);
        foreach (string folder in new[] { "Orion SteadyStar", "Dravonix SteadyStar" })
            if (Directory.Exists(Path.Combine(home, folder)))
                Directory.Delete(Path.Combine(home, folder), true);
        // Null makes the next ConfigurationManagement.Init read or create the file again.
        ConfigurationManagement.DS = null;
        return home;
    }

    /// <summary>
    /// Builds the same path GUIComponentsTests expects Init and Save to write.
    /// </summary>
    internal static string ConfigFile(string home)
    {
        return Path.Combine(Path.Combine(home, "Orion SteadyStar"), "config.xml");
    }

    [Fact]
    public void InitOnEmptyHomeSavesTheDefaultProfileAndSecondInitLoadsIt()
    {
        string home = FreshHome();
        ConfigurationManagement.Init();
        DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
        // ID, Name and CalibrationBoxSize are joined into one string so a single assertion checks
        // all three defaults.
        Assert.Equal("0 Default 100", p.ID + " " + p.Name + " " + p.CalibrationBoxSize);
        Assert.True(File.Exists(ConfigFile(home)));
        p.RACalTime = 7;
        ConfigurationManagement.Save();
        // Dropping DS forces the second Init to read config.xml, so RACalTime 7 proves the save
        // reached the file.
        ConfigurationManagement.DS = null;
        ConfigurationManagement.Init();
        Assert.Equal(7, ConfigurationManagement.GetCurrentProfile().RACalTime);

        // Edits after a reload, or after a clear, still count as changes.
        ConfigurationManagement.Load();
        ConfigurationManagement.GetCurrentProfile().RACalTime = 8;
        // An edit made after Load must be reported as a change, not taken as the loaded state.
        Assert.True(ConfigurationManagement.HasChanges());
        ConfigurationManagement.Save();
        // After ClearData, adding an application row must again count as a change.
        ConfigurationManagement.ClearData();
        ConfigurationManagement.DS.AppConfigurations.AddAppConfigurationsRow("Default", "0");
        Assert.True(ConfigurationManagement.HasChanges());
    }

    [Fact]
    public void AOCalibrationSaveFileThenLoadFileRoundTrips()
    {
        string path = CALDAFENTests.TempFile("calibration.xml");
        // Fields are set to distinctive values, so a field that save or load drops or swaps fails
        // the field-by-field comparison.
        AOGuidingParameters saved = new AOGuidingParameters();
        saved.StepsPerPixel_XImageToSteps_X = 1.5f;
        saved.StepsPerPixel_XImageToSteps_Y = -0.25f;
        saved.StepsPerPixel_YImageToSteps_X = 0.125f;
        saved.StepsPerPixel_YImageToSteps_Y = 1.75f;
        saved.GainX = 0.4f;
        saved.GainY = 0.6f;
        saved.MinimumCorrenction = 0.35f;
        saved.Angle = 12.5f;
        saved.MotorSpeed = 5;
        saved.Delay = 40;
        saved.FramesToSkip = 2;
        saved.DitherSize = 3;
        saved.XAxisBacklash = 0.75f;
        saved.YAxisBacklash = 1.25f;
        saved.Feedback = 1;
        saved.BinX = 2;
        saved.BinY = 3;
        saved.IsST4Valid = true;
        saved.IsAOCalibrated = true;
        saved.ST4.RAPositiveBacklashBumpDuration = 120;
        saved.ST4.RAPositivePixelsPerSecondX = 2.5f;
        saved.ST4.DECNegativePixelsPerSecondY = -1.5f;
        saved.ST4.DECNegativeLimitX = 4.25f;
        saved.ST4.DECFromNegativeBumpDuration = 800;
        saved.ST4.Declination = 30f;
        saved.ST4.RotatorAngle = 90f;
        saved.ST4.PierSide = 2;
        saved.ST4.MountGuideType = 1;

        // SaveFile reports success as a bool; LoadFile builds a new parameters object from the
        // same file.
        Assert.True(AOCalibration.SaveFile(path, saved));
        AOGuidingParameters loaded = AOCalibration.LoadFile(path);

        // Compares every public field through reflection and names the field in the failure
        // message.
        foreach (FieldInfo field in typeof(AOGuidingParameters).GetFields())
            Assert.True(Equals(field.GetValue(saved), field.GetValue(loaded)), field.Name);

        // The panel shows the loaded frames to skip and camera delay.
        using (AOCalibration panel = new AOCalibration())
        {
            // UpdateData fills the panel's controls from the loaded parameters.
            panel.UpdateData(loaded);
            // FramesToSkip 2 and Delay 40 must appear in these two controls.
            Assert.Equal(2, AOControlTests.Find<NumericUpDown>(panel, "numericUpDownFramesToSkip").Value);
            Assert.Equal(40, AOControlTests.Find<NumericUpDown>(panel, "numericUpDownCameraDelay").Value);
        }
    }

    [Fact]
    public void LogGraphExportWritesTheAddedPointsAsCsv()
    {
        string path = CALDAFENTests.TempFile("log.csv");
        using (Form host = new Form())
        {
            // The graph is put on a shown form before points are added and exported.
            LogGraph graph = new LogGraph();
            host.Controls.Add(graph);
            host.Show();
            // Only the first two values of each point are expected in the exported lines.
            graph.AddPoint(0.5f, -1.25f, 0, 0, 0, 0, 0, 0, 0.1f, 0.2f);
            graph.AddPoint(2.12345f, 3f, 0, 0, 0, 0, 0, 0, 0.1f, 0.2f);

            ((SaveFileDialog)typeof(LogGraph).GetField("saveFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph)).FileName = path;
            // The export asks for the file in a modal dialog; a timer in its loop accepts it.
            Timer accept = new Timer();
            accept.Interval = 200;
            accept.Tick += delegate
            {
                accept.Stop();
                // The most recently opened form is taken to be the save dialog, and clicking its
                // AcceptButton confirms the file name set beforehand.
                Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick();
            };
            accept.Start();
            // The private menu handler is invoked directly, with a null sender and empty event
            // arguments.
            typeof(LogGraph).GetMethod("exportLogToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(graph, new object[] { null, EventArgs.Empty });
        }

        // When the culture's decimal separator is a comma, values are expected to be split by a
        // semicolon; otherwise by a comma.
        string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," ? ";" : ",";
        // 2.12345 is expected as 2.1235, rounded to four decimals, and 3.0 as plain 3, each
        // formatted in the current culture.
        Assert.Equal(new[] { 0.5.ToString() + sep + (-1.25).ToString(), 2.1235.ToString() + sep + "3" }, File.ReadAllLines(path));
    }

    [Fact]
    public void FormST4ConfigureEditsReachTheProfileAndConfigXml()
    {
        string home = FreshHome();
        ConfigurationManagement.Init();
        using (FormST4Configure form = new FormST4Configure())
        {
            // The form is shown, then its controls are set by name and OK is clicked as a user
            // would.
            form.Show();
            ((NumericUpDown)form.Controls["numericUpDownRACalTime"]).Value = 7;
            ((NumericUpDown)form.Controls["numericUpDownDelayBetweenMountBumps"]).Value = 2500;
            ((CheckBox)form.Controls["checkBoxInvertDEC"]).Checked = false;
            ((ComboBox)form.Controls["comboBoxMountGuideType"]).SelectedIndex = 1;
            ((NumericUpDown)form.Controls["numericUpDownCalibrationBoxSize"]).Value = 250;
            ((Button)form.Controls["buttonOK"]).PerformClick();
            // Clicking OK must close the dialog with DialogResult.OK.
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        DataSetConfigurations.ProfileRow p = ConfigurationManagement.GetCurrentProfile();
        // The five edited values must reach the current profile in memory, joined into one string
        // for a single comparison.
        Assert.Equal("7 2500 False 1 250", p.RACalTime + " " + p.DelayBetweenMountBumps + " " + p.InvertDEC + " " + p.MountGuideType + " " + p.CalibrationBoxSize);

        // A fresh dataset read from config.xml must hold the same values, so OK also saved the
        // file.
        DataSetConfigurations saved = new DataSetConfigurations();
        saved.ReadXml(ConfigFile(home));
        DataSetConfigurations.ProfileRow row = saved.Profile[0];
        Assert.Equal("7 2500 False 1 250", row.RACalTime + " " + row.DelayBetweenMountBumps + " " + row.InvertDEC + " " + row.MountGuideType + " " + row.CalibrationBoxSize);
    }

    [Fact]
    public void RotatorDerotationStartsAndStopsWithNoHandlersAttached()
    {
        FreshHome();
        ConfigurationManagement.Init();
        using (Rotator rotator = new Rotator())
        {
            // Start asks for the telescope data, then raises DeRotationStart; Stop raises DeRotationStop.
            MethodInfo click = typeof(Rotator).GetMethod("bt_Start_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // The first click starts derotation and relabels the button Stop; the second stops it
            // and relabels it Start. No handlers are attached to the events, so raising them must
            // not throw.
            click.Invoke(rotator, new object[] { null, EventArgs.Empty });
            Assert.Equal("Stop", AOControlTests.Find<Button>(rotator, "bt_Start").Text);
            click.Invoke(rotator, new object[] { null, EventArgs.Empty });
            Assert.Equal("Start", AOControlTests.Find<Button>(rotator, "bt_Start").Text);
        }
    }
}
