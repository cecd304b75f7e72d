/*
 * These tests cover dark frames and hot-pixel maps through Engine. Covered starts an engine, sets
 * Sky.Covered and waits two frames, so frames from then on are dark. Sample_Utils reads the
 * engine's tracker state and dark frame through engine.tracking, and each test closes its engine
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using CPP_DS_CapSample;
using Devices;
using Xunit;

/// <summary>Dark frames and hot-pixel maps through Engine, with the stand-in camera covered.</summary>
public unsafe class DarkFrameTests
{
    static Engine Covered()
    {
        Engine engine = EngineTests.Start();
        Sky.Covered = true;
        EngineTests.Frames(engine, 2);
        return engine;
    }

    [Fact]
    public void DarkFrameFromTheCoveredCameraTakesTheOffsetAway()
    {
        Engine engine = Covered();
        var available = new ManualResetEventSlim();
        bool on = false, valid = false;
        engine.NewDarkFrameAvailable += () => available.Set();
        engine.DarkFrameUsageChanged += (o, v) => { on = o; valid = v; };
        try
        {
            // Before any dark frame, the covered frames still carry a background above 100.
            Assert.True(Sample_Utils.GetTracker(engine.tracking).background > 100);
            Assert.True(engine.TakeDarkFrame());
            Assert.True(available.Wait(20000));
            // Two more frames are waited for, so the dark frame has been applied to a frame before
            // the check.
            EngineTests.Frames(engine, 2);
            Assert.True(on && valid);
            // After subtraction, the background must lie within -2 to 2.
            Assert.InRange(Sample_Utils.GetTracker(engine.tracking).background, -2, 2);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void SavedDarkFrameLoadsBackAndRefusesAnotherExposure()
    {
        Engine engine = Covered();
        var available = new ManualResetEventSlim();
        engine.NewDarkFrameAvailable += () => available.Set();
        string path = CALDAFENTests.TempFile("dark.fit");
        try
        {
            engine.TakeDarkFrame();
            Assert.True(available.Wait(20000));
            int w, h;
            // Cloned, so later calls cannot change the values the loaded frame is compared with.
            float[] taken = (float[])Sample_Utils.GetDarkFrame(engine.tracking, out w, out h).Clone();
            engine.SaveDarkFrame(path);
            engine.SetBinning(1, 1);
            engine.LoadDarkFrame(path);
            Assert.Equal(taken, Sample_Utils.GetDarkFrame(engine.tracking, out w, out h));
            // An exposure of 200 no longer matches the dark frame's, so loading it throws with
            // this message.
            engine.SetExposureTime(200);
            Exception e = Assert.Throws<Exception>(() => engine.LoadDarkFrame(path));
            Assert.Contains("Exposure times do not match", e.Message);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void HotPixelMapListsTheSensorsHotPixelsAndHidesThem()
    {
        Engine engine = Covered();
        int found = -1;
        var available = new ManualResetEventSlim();
        engine.NewHotPixelMapAvailable += n => { found = n; available.Set(); };
        string path = CALDAFENTests.TempFile("map.xml"), again = CALDAFENTests.TempFile("again.xml"), bad = CALDAFENTests.TempFile("bad.xml");
        try
        {
            engine.CreateHotPixelMap();
            Assert.True(available.Wait(20000));
            // The count reported must equal the number of rows in Sky.HotPixels.
            Assert.Equal(Sky.HotPixels.GetLength(0), found);
            engine.SaveHotPixelMap(path);
            List<HotPixelSer> map = (List<HotPixelSer>)new XmlSerializer(typeof(List<HotPixelSer>)).Deserialize(new StreamReader(path));
            // Compared as sets of "x,y" strings, so order does not matter and duplicates collapse.
            HashSet<string> listed = new HashSet<string>(), sensor = new HashSet<string>();
            foreach (HotPixelSer p in map)
                listed.Add(p.X + "," + p.Y);
            for (int i = 0; i < Sky.HotPixels.GetLength(0); i++)
                sensor.Add(Sky.HotPixels[i, 0] + "," + Sky.HotPixels[i, 1]);
            Assert.Equal(sensor, listed);

            EngineTests.Frames(engine, 2);
            Sample_Utils.Tracker tracker = Sample_Utils.GetTracker(engine.tracking);
            foreach (HotPixelSer p in map)
                Assert.InRange(tracker.frame[p.Y * tracker.width + p.X] - tracker.background, -6 * tracker.noise, 6 * tracker.noise);

            engine.LoadHotPixelMap(path);
            engine.SaveHotPixelMap(again);
            // Loading a saved map and saving it again must give the same file text.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(again));
            File.WriteAllText(bad, "not a map");
            // A file that is not a map makes LoadHotPixelMap throw.
            Assert.Throws<Exception>(() => engine.LoadHotPixelMap(bad));
        }
        finally
        {
            engine.Close();
        }
    }
}
