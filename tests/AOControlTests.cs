/*
 * These tests drive the main window FormAOControlUI inside the test process, except for two that
 * check the change log window and the program's assembly lookup. Each window test starts a fresh
 * home folder through GUIComponentsTests.FreshHome and shows the window so its Load runs. It then
 * reaches private members such as EG and MaxAuto by reflection. BoxWatch lives as long as the
 * window and fails the test with the text of any message box it had to close. PumpUntil keeps
 * window messages and engine events flowing while a test waits. Tests that connect to MaxIm quit
 * it in finally, whether or not an assert failed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AOControl.Forms;
using AOGuiding;
using CPP_DS_CapSample;
using Devices;
using GUIComponents;
using Xunit;

/// <summary>The program (004) through its own classes: start, MaxIm DL automation and close.</summary>
public class AOControlTests
{
    /// <summary>
    /// Closes any message box, which would block the test forever under Mono, and keeps its text
    /// so the test can fail with it.
    /// </summary>
    sealed class BoxWatch : IDisposable
    {
        /// <summary>
        /// Holds the caption and private text of every box closed; Dispose fails the test when the
        /// list is not empty.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// inside a box's own modal loop, so it can close a box that is blocking the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public BoxWatch()
        {
            timer.Tick += (s, e) =>
            {
                // Copied with ToList first, because closing a form removes it from OpenForms
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any form whose full type name contains MessageBox counts as a box.
                    if (!form.GetType().FullName.Contains("MessageBox"))
                        continue;
                    // The box text comes from the msgbox_text field; when the type has no such
                    // field, only the caption is kept.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Boxes.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            // The using blocks dispose the window before the watch, so a box raised while the
            // window closes still fails the test.
            Assert.True(Boxes.Count == 0, string.Join("\n", Boxes));
        }
    }

    /// <summary>Pumps the windows' messages until a condition holds.</summary>
    static void PumpUntil(Func<bool> done, string what, int timeout = 20000)
    {
        // The condition is checked before any pumping, so a condition already true returns at
        // once. Each round pumps, then sleeps 10 ms; with the default timeout, roughly 2000 rounds
        // run before the assert fails with what.
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < timeout, what);
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>A control by its exact name: Controls.Find ignores case, and the rotator has a bt_Connect.</summary>
    internal static T Find<T>(Control form, string name) where T : Control
    {
        // Controls.Find with true searches nested controls; Single throws unless exactly one
        // exact-case match exists.
        return (T)form.Controls.Find(name, true).Single(c => c.Name == name);
    }

    /// <summary>Clicks a button of the window, on its tab: a button on a hidden tab does not click.</summary>
    static void Click(Control form, string name)
    {
        // The button must sit inside a TabPage. The walk up its parents stops at the nearest one,
        // and that page is selected so PerformClick acts on a visible button.
        Button button = Find<Button>(form, name);
        Control page = button;
        while (!(page is TabPage))
            page = page.Parent;
        ((TabControl)page.Parent).SelectedTab = (TabPage)page;
        button.PerformClick();
    }

    /// <summary>Shows the window as Program does, and returns the splash screen that its Load opened.</summary>
    static Form Show(FormAOControlUI form)
    {
        // The open forms are listed before Show, so the splash opened by Load is the only new
        // SplashScreen; Single fails on none or several.
        List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        form.Show();
        return Application.OpenForms.Cast<Form>().Except(before).Single(f => f is SplashScreen);
    }

    static Engine EngineOf(FormAOControlUI form)
    {
        // Reads the private field EG, the window's engine, so tests can call it and subscribe to
        // its events.
        return (Engine)typeof(FormAOControlUI).GetField("EG", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static string GuidingParametersFile(string home)
    {
        // The file where the guiding parameters are saved and loaded, inside the program's folder
        // under the test home.
        return Path.Combine(home, "Dravonix SteadyStar", "gen_calibration_stdl.xml");
    }

    [Fact]
    public void StartOnAnEmptyHomeShowsTheWindowWithTheDefaultProfile()
    {
        // FreshHome gives the window an empty home, so it must create the config file, the program
        // folder and the Default profile itself.
        string home = GUIComponentsTests.FreshHome();
        using (BoxWatch watch = new BoxWatch())
        using (FormAOControlUI form = new FormAOControlUI())
        {
            Form splash = Show(form);
            Assert.True(form.Visible);
            Assert.True(splash.Visible);
            // The splash must close itself within 5 s while messages are pumped.
            PumpUntil(() => splash.IsDisposed, "the splash screen stayed open", 5000);

            Assert.True(File.Exists(GUIComponentsTests.ConfigFile(home)));
            Assert.True(Directory.Exists(Path.Combine(home, "Dravonix SteadyStar")));
            DataSetConfigurations.ProfileRow profile = ConfigurationManagement.GetCurrentProfile();
            Assert.Equal("Default", profile.Name);
            // The stored box size is the list's index, so the box shown is the one guiding uses.
            Assert.Equal(0, profile.TrackBoxSize);
            // Index 0 of the list shows 40x40.
            Assert.Equal("40x40", Find<ComboBox>(form, "comboBoxBoxSize").Text);
            // Closed inside the using block so the closing path runs while BoxWatch still watches.
            form.Close();
        }
    }

    [Fact]
    public void ChangeLogShowsTheTextShippedBesideTheProgram()
    {
        using (LogAlteracoes log = new LogAlteracoes())
        {
            // Line ends are normalised on both sides, so only the text itself is compared.
            string shipped = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChangeLog.txt"));
            Assert.Equal(shipped.Replace("\r\n", "\n"), Find<TextBox>(log, "textBoxLog").Text.Replace("\r\n", "\n"));
        }
    }

    [Fact]
    public void AscomCheckFindsTheStandInBesideTheProgramAndRefusesAMissingAssembly()
    {
        Assembly program = typeof(FormAOControlUI).Assembly;
        // mAssemblyInfo is a private static method of StartAOControl.Program, reached by
        // reflection.
        MethodInfo query = program.GetType("StartAOControl.Program").GetMethod("mAssemblyInfo", BindingFlags.NonPublic | BindingFlags.Static);
        string folder = Path.GetDirectoryName(program.Location);
        // An assembly in the program folder resolves to its path there, and System.Windows.Forms
        // resolves into Mono's GAC. An unknown name throws, and reflection wraps that in
        // TargetInvocationException.
        Assert.Equal(Path.Combine(folder, "ASCOM.DriverAccess.dll"), query.Invoke(null, new object[] { "ASCOM.DriverAccess" }));
        Assert.Contains("/mono/gac/System.Windows.Forms/", (string)query.Invoke(null, new object[] { "System.Windows.Forms" }));
        Assert.Throws<TargetInvocationException>(() => query.Invoke(null, new object[] { "No.Such.Assembly" }));
    }

    [Fact]
    public void MaxImSequenceExposuresDitherAndItsGuiderStartsAndStopsGuiding()
    {
        string home = GUIComponentsTests.FreshHome();
        Sky.Reset();
        Sky.DriftRa = Sky.DriftDec = 0;
        // A settings file with the stand-in's optics as an AO calibration measures them.
        double c = 10 * Math.Cos(12 * Math.PI / 180), s = 10 * Math.Sin(12 * Math.PI / 180);
        // Saved values: c is about 9.78 and s about 2.08 steps per pixel, gain 0.6 on both axes
        // and dither size 4.
        AOGuidingParameters saved = new AOGuidingParameters();
        saved.StepsPerPixel_XImageToSteps_X = saved.StepsPerPixel_YImageToSteps_Y = (float)c;
        saved.StepsPerPixel_YImageToSteps_X = (float)s;
        saved.StepsPerPixel_XImageToSteps_Y = (float)-s;
        saved.IsAOCalibrated = true;
        saved.GainX = saved.GainY = 0.6f;
        saved.MinimumCorrenction = 0.05f;
        saved.DitherSize = 4;
        Directory.CreateDirectory(Path.GetDirectoryName(GuidingParametersFile(home)));
        // Written before the window is made, so the window finds it when it starts.
        Assert.True(AOCalibration.SaveFile(GuidingParametersFile(home), saved));

        using (BoxWatch watch = new BoxWatch())
        using (FormAOControlUI form = new FormAOControlUI())
        {
            MaxIm.CCDCamera maxim = new MaxIm.CCDCamera();
            try
            {
                // The splash is closed at once instead of waiting for it.
                Show(form).Close();
                Engine engine = EngineOf(form);
                int frames = 0;
                // Interlocked because the event may come from a thread other than the test's.
                engine.NewBufferReceived += () => Interlocked.Increment(ref frames);
                Find<NumericUpDown>(form, "numericUpDown1").Value = 100;
                // Locating at 200%: each frame is shown enlarged, and the engine's frame let go.
                List<Bitmap> located = new List<Bitmap>();
                engine.NewLocatingImageAvailable += b => { lock (located) located.Add(b); };
                // Index 2 of the zoom list is 200%.
                Find<ComboBox>(form, "comboBoxZoom").SelectedIndex = 2;
                Click(form, "bt_connect");
                // The loaded file reached the calibration control as well as the engine.
                Assert.Equal(6, Find<NumericUpDown>(form, "numericUpDownXAgressiv").Value);
                Assert.Equal(4, Find<NumericUpDown>(form, "numericUpDownDither").Value);
                Assert.True(engine.ConnectToAO());
                engine.LevelAO();
                PumpUntil(() => frames >= 3, "frames did not arrive");
                lock (located)
                    Assert.All(located, b => Assert.Throws<ArgumentException>(() => b.Width));

                // The button text toggles between Connect to Maxim and Disconnect Maxim.
                Click(form, "bt_connectMaxim");
                Assert.Equal("Disconnect Maxim", Find<Button>(form, "bt_connectMaxim").Text);
                Click(form, "bt_refreshMaxim");
                Assert.True(Find<Button>(form, "bt_refreshMaxim").Enabled, "refresh lost the link");

                // The guide log graph is made when its tab is first shown, and guiding needs it.
                TabControl tabs = Find<TabControl>(form, "tabControl1");
                // Showing tab 2 once builds the graph. Going back to tab 1 makes the later check
                // that starting guiding selected tab 2 meaningful.
                tabs.SelectedIndex = 2;
                Application.DoEvents();
                tabs.SelectedIndex = 1;
                // Guiding is started through MaxIm's camera automation, not through the window.
                maxim.StartGuiderTracking();
                Assert.True(engine.IsGuiding(), "MaxIm's guider did not start guiding");
                Assert.Equal(2, tabs.SelectedIndex);
                // The 40x40 box is shown enlarged too, and the engine's frame let go.
                List<Bitmap> guided = new List<Bitmap>();
                engine.NewGuidingImageAvailable += b => { lock (guided) guided.Add(b); };
                // The counter is reset so the wait counts only frames received while guiding.
                frames = 0;
                PumpUntil(() => frames >= 3, "frames did not arrive while guiding");
                lock (guided)
                    Assert.All(guided, b => Assert.Throws<ArgumentException>(() => b.Width));

                // Outside a sequence an exposure does not dither; inside one it does.
                maxim.CompleteExposure();
                // CompleteExposure with no sequence running leaves both dither offsets at 0.
                Assert.Equal(0, engine.GetGuidingParameters().CurrentDitherX);
                Assert.Equal(0, engine.GetGuidingParameters().CurrentDitherY);
                maxim.StartSequence();
                maxim.CompleteExposure();
                AOGuidingParameters p = engine.GetGuidingParameters();
                // With DitherSize 4, at least one offset must be nonzero and each must lie within
                // -2 to 2.
                Assert.NotEqual(0, Math.Abs(p.CurrentDitherX) + Math.Abs(p.CurrentDitherY));
                Assert.InRange(p.CurrentDitherX, -2, 2);
                Assert.InRange(p.CurrentDitherY, -2, 2);
                // The sequence is ended before guiding stops.
                maxim.EndSequence();

                maxim.StopGuiderTracking();
                Assert.False(engine.IsGuiding());

                // The button drops the link, then makes it again.
                Click(form, "bt_connectMaxim");
                Assert.Equal("Connect to Maxim", Find<Button>(form, "bt_connectMaxim").Text);
                // While disconnected, refresh is disabled.
                Assert.False(Find<Button>(form, "bt_refreshMaxim").Enabled);
                Click(form, "bt_connectMaxim");
                Assert.Equal("Disconnect Maxim", Find<Button>(form, "bt_connectMaxim").Text);
                // A server started again gets the port that the one before it held.
                object automation = typeof(FormAOControlUI).GetField("MaxAuto", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // ConnectCameraServer on the private MaxAuto object is called by reflection and
                // must return true.
                Assert.True((bool)automation.GetType().GetMethod("ConnectCameraServer").Invoke(automation, null), "the server did not start again");

                // MaxIm quits: refresh shows the link is gone.
                new MaxIm.Application().Quit();
                Click(form, "bt_refreshMaxim");
                // After MaxIm quits, refresh disables itself and connect stays enabled for a new
                // attempt.
                Assert.False(Find<Button>(form, "bt_refreshMaxim").Enabled);
                Assert.True(Find<Button>(form, "bt_connectMaxim").Enabled);
            }
            finally
            {
                // Quit runs again here, so a failed assert does not leave MaxIm running for later
                // tests.
                new MaxIm.Application().Quit();
                form.Close();
            }
        }
    }

    [Fact]
    public void ARemotingClientReachesTheServerThatConnectingToMaxImStarts()
    {
        GUIComponentsTests.FreshHome();
        using (BoxWatch watch = new BoxWatch())
        using (FormAOControlUI form = new FormAOControlUI())
        {
            try
            {
                Show(form).Close();
                Click(form, "bt_connectMaxim");
                // Activator.GetObject only builds a .NET Remoting proxy; ConnectClient is the
                // first call that must reach the server started by connecting.
                PrivoNor.RemotingBiDiObject server = (PrivoNor.RemotingBiDiObject)Activator.GetObject(typeof(PrivoNor.RemotingBiDiObject), "tcp://localhost:50050/SteadyStar");
                Assert.True(server.ConnectClient());
            }
            finally
            {
                new MaxIm.Application().Quit();
                form.Close();
            }
        }
    }

    [Fact]
    public void ABoxSizeChosenIsKeptInAProfileThatHadNone()
    {
        string home = GUIComponentsTests.FreshHome();
        ConfigurationManagement.Init();
        // The profile is saved without a box size and DS is cleared, so the window reads that
        // profile from the file.
        ConfigurationManagement.GetCurrentProfile().SetTrackBoxSizeNull();
        ConfigurationManagement.Save();
        ConfigurationManagement.DS = null;
        using (BoxWatch watch = new BoxWatch())
        using (FormAOControlUI form = new FormAOControlUI())
        {
            Show(form).Close();
            // AOConfig takes the profile once a process; this test's home has its own.
            FieldInfo profile = typeof(FormAOControlUI).Assembly.GetType("AOControl.AOConfig").GetField("PR");
            object before = profile.GetValue(null);
            profile.SetValue(null, ConfigurationManagement.GetCurrentProfile());
            try
            {
                // Choosing index 2 must be written to the config file at once, without closing the
                // window.
                Find<ComboBox>(form, "comboBoxBoxSize").SelectedIndex = 2;
                DataSetConfigurations config = new DataSetConfigurations();
                config.ReadXml(GUIComponentsTests.ConfigFile(home));
                // The stored value is the list index, 2, not the box size text.
                Assert.Equal(2, config.Profile[0].TrackBoxSize);
            }
            finally
            {
                // Later windows in this process read the profile AOConfig took first: it may be
                // this one, so it goes back to the default box.
                profile.SetValue(null, before);
                ConfigurationManagement.GetCurrentProfile().TrackBoxSize = 0;
                form.Close();
            }
        }
    }

    [Fact]
    public void ClosingSavesTheConfigurationAndTheGuidingParameters()
    {
        string home = GUIComponentsTests.FreshHome();
        using (BoxWatch watch = new BoxWatch())
        using (FormAOControlUI form = new FormAOControlUI())
        {
            Show(form).Close();
            // The engine's parameters are taken before closing, to compare with what the close
            // writes.
            AOGuidingParameters parameters = EngineOf(form).GetGuidingParameters();
            ConfigurationManagement.GetCurrentProfile().RACalTime = 7;
            // Nothing has saved the guiding file before the close.
            Assert.False(File.Exists(GuidingParametersFile(home)));
            form.Close();
            // Closing a shown, non-modal form disposes it.
            Assert.True(form.IsDisposed);

            DataSetConfigurations config = new DataSetConfigurations();
            config.ReadXml(GUIComponentsTests.ConfigFile(home));
            // The RACalTime value set on the live profile reaches the file.
            Assert.Equal(7, config.Profile[0].RACalTime);
            AOGuidingParameters loaded = AOCalibration.LoadFile(GuidingParametersFile(home));
            Assert.Equal(parameters.GainX, loaded.GainX);
            Assert.Equal(parameters.MinimumCorrenction, loaded.MinimumCorrenction);
        }
    }
}
