/*
 * These tests run AO and mount calibration through Engine. Ready starts an engine with
 * EngineTests.Start, connects and levels the AO unit, stops Sky's drift and waits two frames, so
 * the star moves only when the mirror or mount moves it. Calibrate starts a locate in a
 * calibration mode and blocks until CalibrationStop reports the outcome. Expected values come from
 * Sky's optics: a mirror axis at 12 degrees and mount rates of 5 and 4 pixels per second along
 * Sky.RaAngle.
 */
using System;
using System.Threading;
using AOGuiding;
using AOUtils;
using CPP_DS_CapSample;
using Devices;
using Xunit;

/// <summary>AO and mount calibration through Engine, on the simulated hardware.</summary>
public class CalibrationTests
{
    /// <summary>A camera locating the star, and the AO unit connected and level.</summary>
    internal static Engine Ready()
    {
        Engine engine = EngineTests.Start();
        engine.ConnectToAO();
        engine.LevelAO();
        // With drift at zero, the star's movement comes only from calibration moves.
        Sky.DriftRa = Sky.DriftDec = 0;
        EngineTests.Frames(engine, 2);
        return engine;
    }

    /// <summary>Starts a calibration and waits for its end: true for success.</summary>
    internal static bool Calibrate(Engine engine, StarLocationType type)
    {
        bool? result = null;
        var stopped = new ManualResetEventSlim();
        // Subscribed before StartLocate, so an early end is not missed; result is set before the
        // event is signalled.
        engine.CalibrationStop += s => { result = s; stopped.Set(); };
        Assert.True(engine.StartLocate((int)type));
        // A calibration must end within 60 s, or the test fails.
        Assert.True(stopped.Wait(60000), "the calibration did not end");
        return result.Value;
    }

    [Fact]
    public void AOCalibrationMeasuresTheMirrorOptics()
    {
        Engine engine = Ready();
        try
        {
            Assert.True(Calibrate(engine, StarLocationType.StarLocationType_Calibrate));
            AOGuidingParameters p = engine.GetGuidingParameters();
            Assert.True(p.IsAOCalibrated);
            // 0.1 px per step with the mirror's X axis at 12 degrees: 10 steps per pixel, turned back by 12 degrees.
            double c = 10 * Math.Cos(12 * Math.PI / 180), s = 10 * Math.Sin(12 * Math.PI / 180);
            // c is about 9.78 and s about 2.08, each with a tolerance of 0.3 steps per pixel.
            Assert.InRange(p.StepsPerPixel_XImageToSteps_X, c - 0.3, c + 0.3);
            Assert.InRange(p.StepsPerPixel_YImageToSteps_X, s - 0.3, s + 0.3);
            Assert.InRange(p.StepsPerPixel_XImageToSteps_Y, -s - 0.3, -s + 0.3);
            Assert.InRange(p.StepsPerPixel_YImageToSteps_Y, c - 0.3, c + 0.3);
            // Angle is in radians; converted to degrees, it must be within 11 to 13.
            Assert.InRange(p.Angle * 180 / Math.PI, 11, 13);
            Assert.True(engine.GetLastCalibrationSteps().Count >= 5);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void AOCalibrationFailsWhenTheStarIsTooFaint()
    {
        Engine engine = Ready();
        try
        {
            // A peak of 20 is too faint for calibration, so it fails and the engine stays
            // uncalibrated.
            Sky.StarPeak = Sky.FaintPeak = 20;
            Assert.False(Calibrate(engine, StarLocationType.StarLocationType_Calibrate));
            Assert.False(engine.IsAOCalibrated());
        }
        finally
        {
            engine.Close();
        }
    }

    /// <summary>Runs a mount calibration through a guide type and checks the rates against the sky's.</summary>
    static void CalibrateMount(Engine engine, Engine.GuideType type)
    {
        engine.SetMountParameters(2, 2, 35, 10, 15, 1500, true, false, (int)type, 25, 35);
        engine.SetCalibrationBox(true, 100);
        engine.SetCalibrationMountParameters(22, 0, 0);
        // The ST4 calibration report becomes the failure message.
        Assert.True(Calibrate(engine, StarLocationType.StarLocationType_CalibrateMount), engine.GetLastST4CalibrationReport());
        ST4CalibrationParameters st4 = engine.GetGuidingParameters().ST4;
        // RA+ moves 5 px/s along angle a, giving (5 cos a, 5 sin a). Dec- moves 4 px/s at right
        // angles, giving (4 sin a, -4 cos a). Each is checked within 0.25 px/s.
        double a = Sky.RaAngle * Math.PI / 180;
        Assert.InRange(st4.RAPositivePixelsPerSecondX, 5 * Math.Cos(a) - 0.25, 5 * Math.Cos(a) + 0.25);
        Assert.InRange(st4.RAPositivePixelsPerSecondY, 5 * Math.Sin(a) - 0.25, 5 * Math.Sin(a) + 0.25);
        Assert.InRange(st4.DECNegativePixelsPerSecondX, 4 * Math.Sin(a) - 0.25, 4 * Math.Sin(a) + 0.25);
        Assert.InRange(st4.DECNegativePixelsPerSecondY, -4 * Math.Cos(a) - 0.25, -4 * Math.Cos(a) + 0.25);
        Assert.True(engine.IsMountCalibrated());
    }

    [Fact]
    public void MountCalibrationThroughAscomPulsesTheTelescopeAndMeasuresItsRates()
    {
        Engine engine = Ready();
        int bumps = 0;
        engine.ST4Bump += (direction, duration) => bumps++;
        try
        {
            ASCOMMount mount = new ASCOMMount();
            // The mount is connected and handed to the engine before calibration sends it pulses.
            mount.Connected = true;
            engine.SetASCOMMount(mount);
            CalibrateMount(engine, Engine.GuideType.MOUNT_GUIDE_ASCOM);
            // At least 8 pulses are counted through ST4Bump.
            Assert.True(bumps >= 8);
            // The RA+ axis angle must match Sky.RaAngle within 0.05 rad.
            Assert.InRange(engine.GetRAPlusAxisAngle(), Sky.RaAngle * Math.PI / 180 - 0.05, Sky.RaAngle * Math.PI / 180 + 0.05);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void MountCalibrationThroughTheAOUnitPortMeasuresTheSameRates()
    {
        Engine engine = Ready();
        try
        {
            // Same expected rates, with the pulses sent through the AO unit's port.
            CalibrateMount(engine, Engine.GuideType.MOUNT_GUIDE_ST4);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void GuideParametersComeBackWithTheirBacklash()
    {
        // Only Init is called: the parameters round trip without connecting any hardware.
        Engine engine = new Engine();
        engine.Init();
        try
        {
            AOGuidingParameters p = new AOGuidingParameters();
            p.GainX = 0.4f;
            p.XAxisBacklash = 3.5f;
            p.YAxisBacklash = 1.25f;
            p.ST4.RANegativeLimitY = -7;
            p.IsST4Valid = true;
            engine.ChangeGuideParameters(p, false);
            AOGuidingParameters back = engine.GetGuidingParameters();
            // Compared as one array, so a single assert reports all five values.
            Assert.Equal(new object[] { 0.4f, 3.5f, 1.25f, -7f, true }, new object[] { back.GainX, back.XAxisBacklash, back.YAxisBacklash, back.ST4.RANegativeLimitY, back.IsST4Valid });
            engine.SetAggressiveness(7, false);
            Assert.Equal(7, engine.GetAggressiveness());
        }
        finally
        {
            engine.Close();
        }
    }
}
