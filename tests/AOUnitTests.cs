/*
 * These tests call Engine's AO unit jobs and check them against the AOUnit class, whose static
 * state they set and read. Connected resets Sky and initialises a new Engine without connecting
 * it, so a test can check behaviour both before and after ConnectToAO. Every test closes its
 * engine in finally, even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CPP_DS_CapSample;
using Devices;
using Xunit;

/// <summary>The AO unit's jobs, through Engine and the pad, on the stand-in unit.</summary>
public unsafe class AOUnitTests
{
    /// <summary>
    /// Despite its name, this only calls Init; the AO unit is not connected yet.
    /// </summary>
    static Engine Connected()
    {
        Sky.Reset();
        Engine engine = new Engine();
        engine.Init();
        return engine;
    }

    [Fact]
    public void ConnectingRaisesTheStatusAndReadsTheVersionFromTheUnit()
    {
        Engine engine = Connected();
        bool? status = null;
        // Subscribed before connecting, so the true raised by ConnectToAO is caught.
        engine.AOStatusChanged += s => status = s;
        try
        {
            Assert.False(engine.GetAOStatus());
            Assert.True(engine.ConnectToAO());
            Assert.True(status);
            // The version is set after connecting, and GetAOVersion joins its bytes with a dot:
            // {2, 3} gives 2.3.
            AOUnit.Version = new byte[] { 2, 3 };
            Assert.Equal("2.3", engine.GetAOVersion());
            Assert.True(engine.GetAOStatus());
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void LevelCentresTheMirrorUnlessItIsJammed()
    {
        Engine engine = Connected();
        try
        {
            // Before ConnectToAO, asking whether the mirror is level throws.
            Assert.Throws<Exception>(() => engine.IsAOLeveled());
            engine.ConnectToAO();
            Assert.False(engine.HasAOBeenLeveled());
            // Moves the mirror off centre to 90, -70, so it is not level until LevelAO runs.
            engine.MoveAOAbsolute(90, -70);
            Assert.False(engine.IsAOLeveled());
            Assert.True(engine.LevelAO());
            Assert.True(engine.IsAOLeveled());
            Assert.True(engine.HasAOBeenLeveled());

            engine.MoveAOAbsolute(40, 0);
            // With the unit jammed, LevelAO reports failure and the mirror stays off centre at 40,
            // 0.
            AOUnit.Jammed = true;
            Assert.False(engine.LevelAO());
            Assert.False(engine.IsAOLeveled());
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void KeepWarmRaisesTheTemperatureTowardTheHeater()
    {
        Engine engine = Connected();
        try
        {
            // Before connecting, the temperature reads -273.
            Assert.Equal(-273, engine.GetTemperature());
            engine.ConnectToAO();
            Assert.True(engine.SupportsWarmUp());
            float cold = engine.GetTemperature();
            engine.WarmUp(true);
            // Heats for 1.5 s; the reading must rise at least 0.5 degrees and stay at or below 20.
            Thread.Sleep(1500);
            Assert.InRange(engine.GetTemperature(), cold + 0.5, 20);
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void PadUpButtonBumpsTheMirrorAndShowsItsPosition()
    {
        Engine engine = Connected();
        try
        {
            engine.ConnectToAO();
            using (FormAOCursor pad = new FormAOCursor(engine.tracking))
            {
                // Two clicks of the top pad with a bump size of 7 move Y by 7 + 7 = 14 and leave X
                // at 0.
                pad.Show();
                ((NumericUpDown)pad.Controls.Find("numericBumpSize", true)[0]).Value = 7;
                ((Button)pad.Controls.Find("padTop", true)[0]).PerformClick();
                ((Button)pad.Controls.Find("padTop", true)[0]).PerformClick();
                int x, y;
                // The position is read from the unit itself and then compared with the pad's
                // labels.
                AOUnit.GetPosition(out x, out y);
                Assert.Equal(14, y);
                Assert.Equal("14", pad.Controls.Find("labelY", true)[0].Text);
                Assert.Equal("0", pad.Controls.Find("labelX", true)[0].Text);
            }
        }
        finally
        {
            engine.Close();
        }
    }

    [Fact]
    public void RotatorEngineTakesTheSavedValuesAndReportsItsMoves()
    {
        Engine engine = Connected();
        List<string> reported = new List<string>();
        var moved = new ManualResetEventSlim();
        engine.RotatorMaxAngleChanged += a => reported.Add("max " + a);
        engine.RotatorReverseChanged += r => reported.Add("reverse " + r);
        engine.RotatorZeroChanged += z => reported.Add("zero " + z);
        engine.RotatorSpeedChanged += s => reported.Add("speed " + s);
        // 400 is the saved position reported on connect, so only a move to another step sets
        // moved.
        engine.RotatorMoved += step => { reported.Add("moved " + step); if (step != 400) moved.Set(); };
        try
        {
            // The arguments are the position 400, reverse true, zero 100, maximum angle 170 and
            // speed 12, as the expected report order shows.
            engine.SetRotatorConfiguration(400, true, 100, 170, 12);
            engine.ConnectToAO();
            // Connecting pushes the saved values to the unit and reports them in this order.
            Assert.Equal(new[] { "moved 400", "reverse True", "max 170", "zero 100", "speed 12" }, reported);
            Assert.Equal(400, AOUnit.RotatorPosition);
            engine.RotatorEG.MoveAbsolute(10);
            Assert.True(moved.Wait(5000));
            // Reversed, 10 degrees from the zero step at 20 steps a degree.
            Assert.Equal("moved -100", reported[reported.Count - 1]);
            // 175 degrees is beyond the maximum angle of 170, so the move throws.
            Assert.Throws<Exception>(() => engine.RotatorEG.MoveAbsolute(175));
        }
        finally
        {
            engine.Close();
        }
    }
}
