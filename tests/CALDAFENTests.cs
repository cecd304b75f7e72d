using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using AOUtils;
using CALDAFEN.Rotator;
using CALDAFEN.Utils;
using CALDAFEN.Utils.XMLConfig;
using Xunit;
using ZENMETIX.Astronomy;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CALDAFENTests
{
    internal static string TempFile(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "aotests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void DarkFrameRoundTripsThroughFitsAndRejectsAnotherExposure()
    {
        string path = TempFile("dark.fit");
        double[] image = new double[6 * 4];
        for (int i = 0; i < image.Length; i++)
            image[i] = i * 1.5;
        double[,] rows = new double[4, 6];
        Buffer.BlockCopy(image, 0, rows, 0, image.Length * 8);
        FitsManager.SaveFit(rows, path, 500, 2, 2, 10.4, 10.4, 5, "SSAG");

        Assert.Equal(0, new FileInfo(path).Length % 2880);
        Assert.Equal(image, (double[])FitsManager.LoadFit(path, 500, 2, 2, 10.4, 10.4, 5, "SSAG"));
        Exception e = Assert.Throws<Exception>(() => FitsManager.LoadFit(path, 1000, 2, 2, 10.4, 10.4, 5, "SSAG"));
        Assert.Contains("500", e.Message);
        Assert.Throws<Exception>(() => FitsManager.LoadFit(path, 500, 1, 1, 10.4, 10.4, 5, "SSAG"));
    }

    [Fact]
    public void CsvExporterWritesOneLinePerPoint()
    {
        string path = TempFile("log.csv");
        CSVExporter.ExportToCSV(path, new[] { "1", "2" }, new[] { "0.5", "-3" });
        string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," ? ";" : ",";
        Assert.Equal(new[] { "1" + sep + "0.5", "2" + sep + "-3" }, File.ReadAllLines(path));
    }

    [Fact]
    public void PipeServerAndClientExchangeMessages()
    {
        PipeSecureServer server = new PipeSecureServer();
        server.PipeName = @"\\.\pipe\TestPipe";
        string atServer = null, atClient = null;
        var gotServer = new ManualResetEventSlim();
        var gotClient = new ManualResetEventSlim();
        server.MessageReceived += (c, m) => { atServer = m; gotServer.Set(); };
        server.Start();
        PipeClient client = new PipeClient();
        client.PipeName = server.PipeName;
        client.MessageReceived += m => { atClient = m; gotClient.Set(); };
        client.Connect();
        client.SendMessage("hello server");
        Assert.True(gotServer.Wait(5000));
        server.SendMessage("hello client");
        Assert.True(gotClient.Wait(5000));
        client.Dispose();
        server.Dispose();
        Assert.Equal("hello server", atServer);
        Assert.Equal("hello client", atClient);
    }

    [Fact]
    public void RotatorServerAnswersAMessageFromAPipeClient()
    {
        AORotatorServer server = new AORotatorServer();
        server.MessageReceived += (c, m) => server.SendResponse(c, new AORotatorMessage(m.MessageType, m.ParamInFloat * 2));
        server.Start();
        string reply = null;
        var got = new ManualResetEventSlim();
        PipeClient client = new PipeClient();
        client.PipeName = @"\\.\pipe\AORotatorNamedPipe";
        client.MessageReceived += m => { reply = m; got.Set(); };
        client.Connect();
        MemoryStream xml = new MemoryStream();
        new XmlSerializer(typeof(AORotatorMessage)).Serialize(new StreamWriter(xml), new AORotatorMessage("Move", 10f));
        client.SendMessage(System.Text.Encoding.UTF8.GetString(xml.ToArray()));
        Assert.True(got.Wait(5000));
        client.Dispose();
        server.Stop();
        AORotatorMessage answer = AORotatorServer.GetRotatorMessage(reply);
        Assert.Equal("Move", answer.MessageType);
        Assert.Equal(20f, answer.ParamInFloat);
    }

    [Fact]
    public void MountConnectsToTheTelescopeAndReadsItsCoordinates()
    {
        Devices.Sky.Reset();
        ASCOMMount mount = new ASCOMMount();
        Assert.Throws<Exception>(() => mount.RA);
        mount.Connected = true;
        Assert.True(mount.Connected);
        Assert.Equal(Devices.Mount.RightAscension, mount.RA);
        Assert.Equal(22.0, mount.DEC);
        Assert.Equal(38.7, mount.Latitude);
        Assert.Equal(-9.1, mount.Longitude);
        Assert.Equal(ASCOM.Interface.PierSide.pierEast, mount.MPierSide);
        // One hour west of the meridian at Dec 22 from latitude 38.7: west of south, high up.
        Assert.InRange(mount.Azimuth, 180, 270);
        Assert.InRange(mount.Altitude, 60, 72);
        mount.Connected = false;
        Assert.False(mount.Connected);
    }

    [Fact]
    public void DerotationRateOnTheMeridianMatchesTheFormula()
    {
        StelarCoordinates c = new StelarCoordinates();
        c.SetGeography(0, 40);
        double lst = StelarCoordinates.GetLSTTime(0).HourValue();
        c.SetEquatorialCoordinates((lst % 24 + 24) % 24, 10);
        // On the meridian at latitude 40 and Dec 10: altitude 60, azimuth 180, so the rate is
        // 15.2 * cos 40 * cos 180 / cos 60 = -23.287.
        Assert.Equal(-23.287, RotationRate.GetRotationRate(c), 2);
    }

    [Fact]
    public void XmlConfigFileReadsBackAWrittenField()
    {
        string path = TempFile("settings.xml");
        XMLConfigFiles writer = new XMLConfigFiles();
        writer.CreateFile(path, "Settings");
        writer.SetFieldValue("Exposure", "250");
        writer.WriteFile();
        XMLConfigFiles reader = new XMLConfigFiles();
        Assert.True(reader.ReadFile(path));
        Assert.Equal("250", reader.GetFieldValue("Exposure"));
        Assert.Null(reader.GetFieldValue("Gain"));
    }
}
