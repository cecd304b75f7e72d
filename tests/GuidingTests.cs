/*
 * Tests guiding through Engine. CalibrationTests.Ready supplies a prepared engine and Calibration
 * builds AO parameters by hand. Guide starts locating, waits for two frames and starts guiding.
 * Each test then sets drift, dither, mount or log settings, waits for frames and checks one of:
 * the RMS, the mirror offset, the dither target or the saved log. The class is unsafe because one
 * test reads engine.tracking through a pointer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AOGuiding;
using AOUtils;
using CPP_DS_CapSample;
using Devices;
using Xunit;

/// <summary>Guiding through Engine as 004 drives it, on the simulated hardware.</summary>
public unsafe class GuidingTests
{
    /// <summary>The stand-in's optics as the AO calibration measures them, with strong gains.</summary>
    static AOGuidingParameters Calibration()
    {
        // Builds a rotation of 10 steps per pixel turned by 12 degrees: c = 10·cos 12° ≈ 9.78 and
        // s = 10·sin 12° ≈ 2.08, placed as a rotation matrix.
        double c = 10 * Math.Cos(12 * Math.PI / 180), s = 10 * Math.Sin(12 * Math.PI / 180);
        AOGuidingParameters p = new AOGuidingParameters();
        p.StepsPerPixel_XImageToSteps_X = (float)c;
        p.StepsPerPixel_YImageToSteps_X = (float)s;
        p.StepsPerPixel_XImageToSteps_Y = (float)-s;
        p.StepsPerPixel_YImageToSteps_Y = (float)c;
        p.IsAOCalibrated = true;
        p.GainX = p.GainY = 0.6f;
        p.MinimumCorrenction = 0.05f;
        return p;
    }

    static void Guide(Engine engine)
    {
        // Locate type 0 runs for two frames so a star is found before StartGuiding, which must
        // return true.
        engine.StartLocate(0);
        EngineTests.Frames(engine, 2);
        Assert.True(engine.StartGuiding());
    }

    [Fact]
    public void CalibratedGuidingHoldsTheDriftingStar()
    {
        Engine engine = CalibrationTests.Ready();
        int logs = 0;
        // The handler takes all fourteen log values but only counts the calls.
        engine.LogAvailable += (a, b, c, d, e, f, g, h, i, j, k, l, m, n) => logs++;
        try
        {
            // The AO calibration runs first; its result is then given stronger gains and a lower
            // minimum correction.
            Assert.True(CalibrationTests.Calibrate(engine, StarLocationType.StarLocationType_Calibrate));
            AOGuidingParameters p = engine.GetGuidingParameters();
            p.GainX = p.GainY = 0.6f;
            p.MinimumCorrenction = 0.05f;
            engine.ChangeGuideParameters(p, false);
            // The star drifts 1.0 in RA and 0.5 in Dec for each second of elapsed time.
            Sky.DriftRa = 1.0;
            Sky.DriftDec = 0.5;
            Guide(engine);
            Stopwatch run = Stopwatch.StartNew();
            EngineTests.Frames(engine, 40);
            // Expected RMS with no correction: the drift speed is √(1² + 0.5²) = √1.25 ≈ 1.118 per
            // second. Multiply it by the elapsed seconds and divide by √3, the RMS of a ramp
            // starting at zero. For example, 8 s gives 8·1.118/1.732 ≈ 5.16.
            double uncorrected = run.Elapsed.TotalSeconds * Math.Sqrt(1.25) / Math.Sqrt(3);
            double guided = Math.Sqrt(engine.GetLastRMSX() * engine.GetLastRMSX() + engine.GetLastRMSY() * engine.GetLastRMSY());
            // Guided RMS, combining X and Y, must be under a quarter of that figure.
            Assert.True(guided < uncorrected / 4, "RMS " + guided + " against " + uncorrected + " uncorrected");
            // About one log entry per guided frame: 39 to 45 for the 40 frames awaited.
            Assert.InRange(logs, 39, 45);
        }
        finally
        {
            engine.StopGuiding();
            engine.Close();
        }
    }

    [Fact]
    public void MirrorPastTheActivationLevelBumpsTheMountAndReturns()
    {
        Engine engine = CalibrationTests.Ready();
        int bumps = 0, largest = 0, afterBump = int.MaxValue;
        engine.ST4Bump += (direction, duration) => bumps++;
        // On each buffer the AO position is read. The largest absolute offset on either axis is
        // kept overall, and the smallest is kept once a bump has happened.
        engine.NewBufferReceived += () =>
        {
            int x, y;
            AOUnit.GetPosition(out x, out y);
            int offset = Math.Max(Math.Abs(x), Math.Abs(y));
            largest = Math.Max(largest, offset);
            if (bumps > 0)
                afterBump = Math.Min(afterBump, offset);
        };
        try
        {
            AOGuidingParameters p = Calibration();
            // The ST4 rates lie along the RA angle: 5 pixels per second in the RA direction and 4
            // perpendicular to it for Dec, with negative directions the exact opposites.
            double a = Sky.RaAngle * Math.PI / 180;
            p.ST4.RAPositivePixelsPerSecondX = (float)(5 * Math.Cos(a));
            p.ST4.RAPositivePixelsPerSecondY = (float)(5 * Math.Sin(a));
            p.ST4.RANegativePixelsPerSecondX = -p.ST4.RAPositivePixelsPerSecondX;
            p.ST4.RANegativePixelsPerSecondY = -p.ST4.RAPositivePixelsPerSecondY;
            p.ST4.DECPositivePixelsPerSecondX = (float)(-4 * Math.Sin(a));
            p.ST4.DECPositivePixelsPerSecondY = (float)(4 * Math.Cos(a));
            p.ST4.DECNegativePixelsPerSecondX = -p.ST4.DECPositivePixelsPerSecondX;
            p.ST4.DECNegativePixelsPerSecondY = -p.ST4.DECPositivePixelsPerSecondY;
            p.ST4.MountGuideType = (int)Engine.GuideType.MOUNT_GUIDE_ASCOM;
            p.IsST4Valid = true;
            engine.ChangeGuideParameters(p, false);
            engine.SetMountParameters(1, 1, 35, 10, 15, 500, true, false, (int)Engine.GuideType.MOUNT_GUIDE_ASCOM, 25, 35);
            // An ASCOMMount is connected and handed to the engine, which matches the ASCOM guide
            // type set above.
            ASCOMMount mount = new ASCOMMount();
            mount.Connected = true;
            engine.SetASCOMMount(mount);
            // A drift of 3 in RA pushes the mirror out far enough to need mount bumps.
            Sky.DriftRa = 3;
            Guide(engine);
            EngineTests.Frames(engine, 50);
            Assert.True(bumps > 0);
            // 35% of the 94-step travel is 33 steps; after the bump the mirror came back below that.
            Assert.InRange(largest, 30, 93);
            // An offset under 25 after the bump shows the mirror came back toward center.
            Assert.True(afterBump < 25, "the mirror stayed at " + afterBump);
        }
        finally
        {
            engine.StopGuiding();
            engine.Close();
        }
    }

    [Fact]
    public void GuidingWithoutAnAOCalibrationIsRefused()
    {
        Engine engine = EngineTests.Start();
        try
        {
            EngineTests.Frames(engine, 2);
            // Without AO calibration StartGuiding throws a plain Exception whose message mentions
            // "not calibrated", and guiding does not start.
            Exception e = Assert.Throws<Exception>(() => engine.StartGuiding());
            Assert.Contains("not calibrated", e.Message);
            Assert.False(engine.IsGuiding());
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void DitherMovesTheTargetAndTheLoopFollows()
    {
        Engine engine = CalibrationTests.Ready();
        try
        {
            engine.ChangeGuideParameters(Calibration(), false);
            // With amplitude 4, each current dither offset is expected within −2 to 2 and at least
            // one of them nonzero.
            engine.SetDitherAmplitude(4);
            Guide(engine);
            EngineTests.Frames(engine, 5);
            engine.DitherNow();
            AOGuidingParameters p = engine.GetGuidingParameters();
            Assert.InRange(p.CurrentDitherX, -2, 2);
            Assert.InRange(p.CurrentDitherY, -2, 2);
            Assert.NotEqual(0, Math.Abs(p.CurrentDitherX) + Math.Abs(p.CurrentDitherY));
            EngineTests.Frames(engine, 20);
            // After 20 more frames, the difference between UsePoint and Interface, read through
            // the tracking pointer, must sit within 0.3 of the dither offsets.
            float x = Interop.GetPointX(engine.tracking->UsePoint) - Interop.GetPointX(engine.tracking->Interface);
            float y = Interop.GetPointY(engine.tracking->UsePoint) - Interop.GetPointY(engine.tracking->Interface);
            Assert.InRange(x - p.CurrentDitherX, -0.3, 0.3);
            Assert.InRange(y - p.CurrentDitherY, -0.3, 0.3);
        }
        finally
        {
            engine.StopGuiding();
            engine.Close();
        }
    }

    [Fact]
    public void StoppingWithAutoSaveWritesTheGuideLog()
    {
        // The home is emptied before the engine is prepared, so the log folder can only hold this
        // run's file.
        string home = GUIComponentsTests.FreshHome();
        Engine engine = CalibrationTests.Ready();
        int logs = 0;
        engine.LogAvailable += (a, b, c, d, e, f, g, h, i, j, k, l, m, n) => logs++;
        try
        {
            engine.ChangeGuideParameters(Calibration(), false);
            engine.SetAutoSaveGuideLog(true);
            Guide(engine);
            EngineTests.Frames(engine, 10);
            // Guiding stops inside the try, so the log is written before the folder is listed.
            engine.StopGuiding();
            string[] files = Directory.GetFiles(Path.Combine(home, "Dravonix SteadyStar", "Guide logs"));
            Assert.Single(files);
            // The file must have one line for each LogAvailable event raised.
            Assert.Equal(logs, File.ReadAllLines(files[0]).Length);
        }
        finally
        {
            engine.Close();
        }
    }
}
