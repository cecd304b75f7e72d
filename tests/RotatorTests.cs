/*
 * Tests the Rotator control together with ASCOMRotator and the AO unit's rotator. WithRotator
 * loads a fresh configuration and connects the engine to the AO unit. It hosts a Rotator whose
 * DeRotationStart and DeRotationStop events switch the engine's derotation state, clicks Connect
 * and runs the test body, then disconnects. Derotate clicks Start, reads the rate from
 * ASCOMRotator.GetDeRotateRate, and clicks Stop. Coordinates builds the StelarCoordinates that
 * RotationRate.GetRotationRate takes. One test bypasses the control and sends serialized
 * AORotatorMessage requests to the engine over the rotator pipe.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
using AOUtils;
using CALDAFEN.Rotator;
using CALDAFEN.Utils;
using CPP_DS_CapSample;
using Devices;
using GUIComponents;
using Xunit;
using ZENMETIX.Astronomy;

/// <summary>The Rotator control and ASCOMRotator, as 004 joins them, with the AO unit connected on the stand-ins.</summary>
public unsafe class RotatorTests
{
    /// <summary>Runs a test with the AO unit connected and a connected Rotator control on a shown form.</summary>
    static void WithRotator(Action<Engine, Rotator> test)
    {
        // Home is emptied before Init, so the control starts from the default profile.
        GUIComponentsTests.FreshHome();
        ConfigurationManagement.Init();
        Sky.Reset();
        Engine engine = new Engine();
        engine.Init();
        // The AO unit must be connected before the control's Connect click, which is asserted to
        // succeed.
        engine.ConnectToAO();
        Form host = new Form();
        Rotator rotator = new Rotator();
        // The empty handler supplies no telescope data, so the control works from values entered
        // in it; a test may attach a handler that fills them in.
        rotator.RequestTelescopeInfo += () => { };
        rotator.DeRotationStart += () => engine.SetDerotationState(true);
        rotator.DeRotationStop += () => engine.SetDerotationState(false);
        host.Controls.Add(rotator);
        host.Show();
        try
        {
            AOControlTests.Find<Button>(rotator, "bt_Connect").PerformClick();
            Assert.True(rotator.IsConnected());
            test(engine, rotator);
        }
        finally
        {
            // Teardown runs in reverse: rotator disconnected, host form disposed, then the engine
            // closed.
            rotator.Disconnect();
            host.Dispose();
            engine.Close();
        }
    }

    /// <summary>Derotates from the control's data, and returns the rate it took.</summary>
    static double Derotate(Rotator rotator)
    {
        AOControlTests.Find<Button>(rotator, "bt_Start").PerformClick();
        // The rate is read while derotation runs, between the two clicks.
        double rate = ASCOMRotator.GetDeRotateRate();
        AOControlTests.Find<Button>(rotator, "bt_Start").PerformClick();
        return rate;
    }

    /// <summary>
    /// Takes latitude before longitude, but passes them to SetGeography with longitude first.
    /// </summary>
    static StelarCoordinates Coordinates(double ra, double dec, double latitude, double longitude)
    {
        StelarCoordinates c = new StelarCoordinates();
        c.SetGeography(longitude, latitude);
        c.SetEquatorialCoordinates(ra, dec);
        return c;
    }

    [Fact]
    public void MovesReachTheMotorStepAndRaiseRotatorMoved()
    {
        WithRotator((engine, rotator) =>
        {
            // An AutoResetEvent clears after each wait, so the second wait needs a new
            // RotatorMoved event.
            var moved = new AutoResetEvent(false);
            int step = 0;
            engine.RotatorMoved += s => { step = s; moved.Set(); };
            AOControlTests.Find<Button>(rotator, "bt_Minus10").PerformClick();
            Assert.True(moved.WaitOne(5000));
            Assert.Equal(200, step);
            AOControlTests.Find<NumericUpDown>(rotator, "numericUpDownAngle").Value = 45;
            AOControlTests.Find<Button>(rotator, "bt_Rotate").PerformClick();
            Assert.True(moved.WaitOne(5000));
            // A 45° rotate lands on step 900, i.e. 20 steps per degree, the same scale as the
            // 1200-step, 60° home in the pipe test.
            Assert.Equal(900, step);
            Assert.Equal(900, AOUnit.RotatorPosition);
            // The motor position and the control's angle must agree after the move.
            Assert.Equal(45, rotator.GetAngle());
        });
    }

    [Fact]
    public void ConnectingWithoutTheAOUnitFailsWithAMessage()
    {
        Sky.Reset();
        // The engine is never connected to the AO unit here.
        Engine engine = new Engine();
        engine.Init();
        ASCOMRotator r = new ASCOMRotator();
        try
        {
            Exception e = Assert.Throws<Exception>(() => r.Connected = true);
            Assert.Contains("AO unit", e.Message);
            // A derotation that cannot start leaves nothing for Stop to wait for.
            Assert.False(r.StartDeRotate());
            // Stop runs on a task, so a hang fails the test after 5 seconds instead of blocking
            // it.
            Assert.True(System.Threading.Tasks.Task.Run(() => r.StopDeRotate()).Wait(5000));
            // With no driver object left, Setup selects the driver again.
            r.Dispose();
            Assert.True(r.Setup());
        }
        finally
        {
            // Dispose runs a second time here, after the call in the try block.
            r.Dispose();
            engine.Close();
        }
    }

    [Fact]
    public void ManualCoordinatesGiveTheirRateAndTheRotatorSteps()
    {
        WithRotator((engine, rotator) =>
        {
            // Latitude 40 and longitude −9 go into the profile, which the control uses since no
            // mount data is supplied.
            DataSetConfigurations.ProfileRow profile = ConfigurationManagement.GetCurrentProfile();
            profile.Latitude = 40;
            profile.Longitude = -9;
            // On the meridian, 5 degrees from the zenith: a fast rate.
            double lst = StelarCoordinates.GetLSTTime(-9 * Math.PI / 180).HourValue();
            // LST in hours is wrapped into 0 to 24 by the double modulo, e.g. −1.5 becomes 22.5.
            // It is then rounded to two decimals for the control; using it as RA puts the target
            // on the meridian.
            decimal ra = Math.Round((decimal)((lst % 24 + 24) % 24), 2);
            // An earlier derotation from altitude and azimuth.
            new ASCOMRotator().SetData(0.7, 3.0, 1.0);
            AOControlTests.Find<NumericUpDown>(rotator, "numericUpDownRA").Value = ra;
            AOControlTests.Find<NumericUpDown>(rotator, "numericUpDownDEC").Value = 35;
            AOControlTests.Find<Button>(rotator, "bt_Start").PerformClick();
            // The DeRotationStart handler from WithRotator set the engine's derotation flag.
            Assert.True(engine.tracking->Derotating);
            double rate = ASCOMRotator.GetDeRotateRate();
            // The expected rate comes from the same RA, Dec 35 and location, compared at one
            // decimal place.
            Assert.Equal(RotationRate.GetRotationRate(Coordinates((double)ra, 35, 40, -9)), rate, 1);
            // 2.5 seconds of derotation lets the rotator move off step zero before Stop.
            Thread.Sleep(2500);
            AOControlTests.Find<Button>(rotator, "bt_Start").PerformClick();
            Assert.NotEqual(0, AOUnit.RotatorPosition);
            // A positive rate turns the rotator backwards, unless reversed.
            Assert.Equal(-Math.Sign(rate), Math.Sign(AOUnit.RotatorPosition));
            Assert.False(engine.tracking->Derotating);

            // Starting again while derotating leaves one loop, which Stop ends; Dispose ends it
            // too, though the rotator is connected again at once.
            ASCOMRotator again = new ASCOMRotator();
            // Degrees become radians through π/180 and RA hours through π/12, i.e. 15° per hour.
            again.SetData(40 * Math.PI / 180, -9 * Math.PI / 180, 35 * Math.PI / 180, (double)ra * Math.PI / 12);
            Assert.True(again.StartDeRotate());
            // A second StartDeRotate while running still returns true.
            Assert.True(again.StartDeRotate());
            again.StopDeRotate();
            // The pause lets the loop finish before the stopped position is recorded.
            Thread.Sleep(200);
            int stopped = AOUnit.RotatorPosition;
            Assert.True(again.StartDeRotate());
            again.Dispose();
            again.Connected = true;
            Thread.Sleep(2500);
            // An unchanged position after 2.5 seconds shows no loop kept turning the rotator after
            // Dispose.
            Assert.Equal(stopped, AOUnit.RotatorPosition);
        });
    }

    [Fact]
    public void MountDataGiveTheSameRateAsTheSameCoordinatesByHand()
    {
        WithRotator((engine, rotator) =>
        {
            ASCOMMount mount = new ASCOMMount();
            mount.Connected = true;
            bool useMount = true;
            // This handler runs after the empty one from WithRotator; useMount switches it between
            // full mount data and none.
            rotator.RequestTelescopeInfo += () =>
            {
                // The chained assignment sets all three availability flags to the same value.
                rotator.HasRADECInfo = rotator.HasAllTelescopeData = rotator.HasLatLongInfo = useMount;
                rotator.Mount = useMount ? mount : null;
                if (!useMount)
                    return;
                rotator.RA = (float)mount.RA;
                rotator.DEC = (float)mount.DEC;
                rotator.Altitude = (float)mount.Altitude;
                rotator.Azimuth = (float)mount.Azimuth;
                rotator.Latitude = (float)mount.Latitude;
                rotator.Longitude = (float)mount.Longitude;
            };
            double fromMount = Derotate(rotator);

            // From here the control gets no mount data, so the profile location and typed RA and
            // Dec are used instead.
            useMount = false;
            DataSetConfigurations.ProfileRow profile = ConfigurationManagement.GetCurrentProfile();
            profile.Latitude = (float)mount.Latitude;
            profile.Longitude = (float)mount.Longitude;
            // RA is rounded to two decimals to fit the control, one reason the rates are compared
            // with a tolerance.
            AOControlTests.Find<NumericUpDown>(rotator, "numericUpDownRA").Value = Math.Round((decimal)mount.RA, 2);
            AOControlTests.Find<NumericUpDown>(rotator, "numericUpDownDEC").Value = (decimal)mount.DEC;
            double byHand = Derotate(rotator);
            // Rates must agree within 2%, e.g. a mount rate of 10 accepts 9.8 to 10.2.
            Assert.InRange(byHand, fromMount - Math.Abs(fromMount) * 0.02, fromMount + Math.Abs(fromMount) * 0.02);
        });
    }

    [Fact]
    public void SettingsSentOnTheRotatorPipeApplyAndRaiseTheEngineEvents()
    {
        Sky.Reset();
        Engine engine = new Engine();
        engine.Init();
        // A saved home step of 60 degrees, pushed at connect.
        engine.SetRotatorConfiguration(1200, false, 0, 180, -1);
        engine.ConnectToAO();
        var moved = new AutoResetEvent(false);
        engine.RotatorMoved += s => moved.Set();
        float maxAngle = 0;
        bool reversed = false;
        engine.RotatorMaxAngleChanged += a => maxAngle = a;
        engine.RotatorReverseChanged += r => reversed = r;
        AORotatorMessage answer = null;
        var got = new AutoResetEvent(false);
        PipeClient client = new PipeClient();
        client.PipeName = @"\\.\pipe\AORotatorNamedPipe";
        // Each reply is parsed into an AORotatorMessage and signals the waiting request.
        client.MessageReceived += m => { answer = AORotatorServer.GetRotatorMessage(m); got.Set(); };
        // Serializes the request to XML, sends it as a string and waits up to 5 seconds for the
        // reply the handler parsed.
        Func<AORotatorMessage, AORotatorMessage> ask = request =>
        {
            MemoryStream xml = new MemoryStream();
            new XmlSerializer(typeof(AORotatorMessage)).Serialize(new StreamWriter(xml), request);
            client.SendMessage(PipeSecureServer.GetStringFromMemoryStream(xml));
            Assert.True(got.WaitOne(5000));
            return answer;
        };
        try
        {
            client.Connect();
            ask(new AORotatorMessage("Move", 10f));
            Assert.True(moved.WaitOne(10000));
            // A move of 10 degrees from the 1200-step home: 1200 + 10·20 = 1400.
            Assert.Equal(1400, AOUnit.RotatorPosition);
            ask(new AORotatorMessage("SetMaxAngle", 90f));
            ask(new AORotatorMessage("SetReverse", true));
            // SetMaxAngle and SetReverse must raise RotatorMaxAngleChanged and
            // RotatorReverseChanged with the sent values.
            Assert.Equal(90, maxAngle);
            Assert.True(reversed);
            // MaxAngle answers with the value set, in ParamOutFloat.
            Assert.Equal(90, ask(new AORotatorMessage("MaxAngle")).ParamOutFloat);
            // 100 exceeds the maximum of 90 set above, so the reply carries RaiseException and
            // text naming the maximum.
            AORotatorMessage move = ask(new AORotatorMessage("MoveAbsolute", 100f));
            Assert.True(move.RaiseException);
            Assert.Contains("maximum", move.ExceptionText);
        }
        finally
        {
            // The client is disposed before the engine closes.
            client.Dispose();
            engine.Close();
        }
    }
}
