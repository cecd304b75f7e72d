/*
 * Exercises Engine end to end. Start resets Sky, then sets up a new engine to compute centroids,
 * pick the guide center automatically and produce star-find images. It then chooses, connects and
 * starts locating a camera of the given kind. Frames blocks until a given number of
 * NewBufferReceived events have fired. Each test attaches handlers to Engine events, waits for
 * frames, then reads results such as the star point, the SNR or the last locating bitmap. Every
 * test closes the engine in a finally block, so it is closed even when an assertion inside fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CPP_DS_CapSample;
using Devices;
using Xunit;

/// <summary>Drives Engine as 004 does, on the simulated hardware.</summary>
public class EngineTests
{
    /// <summary>A fresh HOME, sky and engine with a connected camera of a kind, locating.</summary>
    internal static Engine Start(CameraTypes type = CameraTypes.SSAG)
    {
        // Sky is reset first, so values such as StarPeak that an earlier test changed do not carry
        // over into this one.
        Sky.Reset();
        Engine engine = new Engine();
        engine.Init();
        // Camera kind, exposure and locate options are all set before ChooseCamera and Connect,
        // and both of those calls must succeed.
        engine.CameraType = type;
        engine.SetExposureTime(100);
        engine.SetCalculateCentroid(true);
        engine.SetAutoCalculateGuideCenter(true);
        engine.GenerateStarFindImage = true;
        Assert.True(engine.ChooseCamera(null));
        Assert.True(engine.Connect());
        // StartLocate takes the location type as an int, so the enum is cast; its frames are the
        // ones Frames counts.
        Assert.True(engine.StartLocate((int)StarLocationType.StarLocationType_Locate));
        return engine;
    }

    /// <summary>Waits for a number of new buffers to arrive through the pipe.</summary>
    internal static void Frames(Engine engine, int count)
    {
        // Only buffers that arrive after the handler is attached are counted.
        int seen = 0;
        var done = new ManualResetEventSlim();
        // The handler runs on whichever thread raises the event, so the count uses
        // Interlocked.Increment; the count-th call sets the event, e.g. with count 3 the third
        // buffer releases the wait.
        Engine.NewBufferDelegate handler = () => { if (Interlocked.Increment(ref seen) >= count) done.Set(); };
        engine.NewBufferReceived += handler;
        // Wait returns false after 30 seconds, which fails the test with the given message.
        Assert.True(done.Wait(30000), "frames did not arrive");
        engine.NewBufferReceived -= handler;
    }

    /// <summary>
    /// Runs once per camera kind; each kind must deliver a locating bitmap the full size of Sky's
    /// frame.
    /// </summary>
    [Theory]
    [InlineData(CameraTypes.SSAG)]
    [InlineData(CameraTypes.ASCOM_CAMERA)]
    [InlineData(CameraTypes.LODESTAR)]
    public void EachCameraKindDeliversLocatingImagesThroughThePipe(CameraTypes type)
    {
        Engine engine = Start(type);
        Bitmap image = null;
        // Each image replaces the last, so after Close the variable holds the final bitmap
        // delivered.
        engine.NewLocatingImageAvailable += b => image = b;
        try
        {
            Frames(engine, 3);
        }
        finally
        {
            engine.Close();
        }
        Assert.Equal(new Size(Sky.Width, Sky.Height), image.Size);
    }

    /// <summary>
    /// The video device is picked in a modal configuration form. ChooseCamera stays inside that
    /// form's message loop, so a WinForms timer polls for the form every 200 ms. When it finds the
    /// form, it selects the first camera and the second resolution and closes the form.
    /// </summary>
    [Fact]
    public void VideoCameraIsChosenInItsDialogAndDeliversImages()
    {
        Sky.Reset();
        Engine engine = new Engine();
        engine.Init();
        engine.CameraType = CameraTypes.VideoDevice;
        engine.GenerateStarFindImage = true;
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms["FormCameraConfiguration"];
            // The form may not be open yet on early ticks; the timer simply tries again.
            if (form == null)
                return;
            // The timer is stopped before the form is handled, so later ticks do not touch it
            // again.
            timer.Stop();
            ((ComboBox)form.Controls.Find("cameras", true)[0]).SelectedIndex = 0;
            ((ComboBox)form.Controls.Find("resolutions", true)[0]).SelectedIndex = 1;
            ((Button)form.Controls.Find("bt_close", true)[0]).PerformClick();
        };
        timer.Start();
        Bitmap image = null;
        engine.NewLocatingImageAvailable += b => image = b;
        try
        {
            Assert.True(engine.ChooseCamera(null));
            Assert.True(engine.Connect());
            // With precision 1 the frame rate only has to round to 30.0 at one decimal place.
            Assert.Equal(30, engine.GetFPS(), 1);
            engine.StartLocate(0);
            Frames(engine, 3);
        }
        finally
        {
            engine.Close();
        }
        // The second resolution entry chosen in the dialog is expected to give 320 by 240 images.
        Assert.Equal(new Size(320, 240), image.Size);
    }

    [Fact]
    public void LocatingImagesArriveAgainWhenLocateRestartsAfterAnAbort()
    {
        Engine engine = Start();
        int images = 0;
        try
        {
            // The first locate is aborted before the counter is attached; the count then covers
            // images after the restart.
            engine.AbortLocate((int)StarLocationType.StarLocationType_Locate);
            engine.NewLocatingImageAvailable += b => Interlocked.Increment(ref images);
            Assert.True(engine.StartLocate((int)StarLocationType.StarLocationType_Locate));
            Frames(engine, 3);

            // A StopLocating message from the tracker's pipe aborts the locate too.
            var aborted = new ManualResetEventSlim();
            engine.LocateAbortion += () => aborted.Set();
            // NewMessageFromPipeServer is private, so reflection calls it with the raw message
            // text, the command name followed by a dollar sign.
            typeof(Engine).GetMethod("NewMessageFromPipeServer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(engine, new object[] { "StopLocating$" });
            // LocateAbortion must fire within 5 seconds, and afterwards IsLocating must report
            // false.
            Assert.True(aborted.Wait(5000));
            Assert.False(engine.IsLocating());
        }
        finally
        {
            engine.Close();
        }
        // Read after Close, so it covers every image delivered by the restarted locate.
        Assert.True(images > 0);
    }

    [Fact]
    public void BinnedImageShowsTheStarWhereTheTrackerFindsIt()
    {
        Engine engine = Start(CameraTypes.ASCOM_CAMERA);
        Bitmap image = null;
        try
        {
            // 3x3 binning gives frames 213 pixels wide, whose bitmap rows are padded to 216 bytes.
            Assert.True(engine.SetBinning(3, 3));
            engine.NewLocatingImageAvailable += b => image = b;
            Frames(engine, 3);
            // GetStarPoint returns a nullable point; the cast throws if no star was found.
            Point star = (Point)engine.GetStarPoint();
            Bitmap last = image;
            Assert.Equal(213, last.Width);
            int brightest = 0, atStar = 0;
            // Scans every pixel. It records the brightest red value overall and the brightest
            // within one pixel of the star point. They are equal only when the brightest spot
            // drawn in the padded bitmap sits where the tracker puts the star.
            for (int y = 0; y < last.Height; y++)
                for (int x = 0; x < last.Width; x++)
                {
                    int value = last.GetPixel(x, y).R;
                    brightest = Math.Max(brightest, value);
                    if (Math.Abs(x - star.X) <= 1 && Math.Abs(y - star.Y) <= 1)
                        atStar = Math.Max(atStar, value);
                }
            Assert.Equal(brightest, atStar);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void LocateFindsTheStarWithItsSnrAndRefusesAFaintOne()
    {
        Engine engine = Start();
        try
        {
            Frames(engine, 3);
            Point star = (Point)engine.GetStarPoint();
            double x, y;
            // ImagePosition gives where Sky's star should appear in the image, as fractional x and
            // y.
            Sky.ImagePosition(Sky.StarX, Sky.StarY, out x, out y);
            // GetStarPoint truncates to whole pixels.
            Assert.InRange(star.X + 0.5, x - 1, x + 1);
            Assert.InRange(star.Y + 0.5, y - 1, y + 1);
            // The found star must also beat the engine's minimum SNR.
            Assert.True(engine.GetLastSNR() > engine.GetMinimumSNR());

            // Both peaks drop to 30, and after three more frames no star point may be reported.
            Sky.StarPeak = Sky.FaintPeak = 30;
            Frames(engine, 3);
            Assert.Null(engine.GetStarPoint());
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void SelectedGuideCenterIsReadBack()
    {
        Engine engine = Start();
        try
        {
            // Automatic centering, enabled by Start, is turned off first so the engine keeps the
            // selected point.
            engine.SetAutoCalculateGuideCenter(false);
            Assert.True(engine.SelectGuidingCenter(100, 120));
            // Two frames pass through the pipe before the center is read back.
            Frames(engine, 2);
            Assert.Equal(new Point(100, 120), engine.GetGuideCenter());
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void LongerExposureGivesABrighterStar()
    {
        Engine engine = Start();
        try
        {
            // Exposures are in the same unit as Start's 100; each setting gets three frames before
            // its SNR is read.
            engine.SetExposureTime(50);
            Frames(engine, 3);
            float shortSnr = engine.GetLastSNR();
            engine.SetExposureTime(400);
            Frames(engine, 3);
            // Going from 50 to 400, eight times the exposure, must more than double the SNR.
            Assert.True(engine.GetLastSNR() > 2 * shortSnr);
        }
        finally
        {
            engine.Close();
        }
    }
}
