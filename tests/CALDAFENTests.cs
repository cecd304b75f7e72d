/*
 * These tests check CALDAFEN's named-pipe messaging, its XML config files and the derotation rate.
 * The assembly attribute turns off parallel runs for every test in the assembly, because the tests
 * share static state such as Sky and ConfigurationManagement. TempFile gives each file its own
 * folder so tests do not collide.
 */
using System;
using System.IO;
using System.Threading;
using CALDAFEN.Utils;
using CALDAFEN.Utils.XMLConfig;
using Xunit;
using ZENMETIX.Astronomy;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CALDAFENTests
{
    internal static string TempFile(string name)
    {
        // A GUID names a new folder on each call; the folder is not removed afterwards.
        string dir = Path.Combine(Path.GetTempPath(), "aotests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void PipeServerAndClientExchangeMessages()
    {
        PipeSecureServer server = new PipeSecureServer();
        server.PipeName = @"\\.\pipe\TestPipe";
        string atServer = null, atClient = null;
        PipeSecureServer.Client sender = null;
        var gotServer = new ManualResetEventSlim();
        var gotClient = new ManualResetEventSlim();
        // The sending client is kept, so a reply can be addressed to it alone.
        server.MessageReceived += (c, m) => { sender = c; atServer = m; gotServer.Set(); };
        server.Start();
        PipeClient client = new PipeClient();
        client.PipeName = server.PipeName;
        client.MessageReceived += m => { atClient = m; gotClient.Set(); };
        client.Connect();
        client.SendMessage("hello server");
        // The server must have the client's message before it replies.
        Assert.True(gotServer.Wait(5000));
        server.SendMessage("hello client");
        Assert.True(gotClient.Wait(5000));
        Assert.Equal("hello client", atClient);
        // A reply built from text with accents arrives as it was written.
        gotClient.Reset();
        // GetMemoryStreamFromMessage builds the stream from the text, and the é must survive the
        // round trip.
        server.SendMessage(sender, PipeSecureServer.GetMemoryStreamFromMessage("caf\u00e9"));
        Assert.True(gotClient.Wait(5000));
        Assert.Equal("caf\u00e9", atClient);
        // Stopping the server ends the connection of a client still connected.
        server.Dispose();
        // Once the server is disposed, the client's next send throws IOException.
        Assert.Throws<IOException>(() => client.SendMessage("after stop"));
        client.Dispose();
        // atServer was captured at the first exchange and has not changed since.
        Assert.Equal("hello server", atServer);
    }

    [Fact]
    public void AConfigFileReadCanBeWrittenAgain()
    {
        string path = TempFile("config.xml");
        XMLConfigFiles config = new XMLConfigFiles();
        config.CreateFile(path, "Config");
        config.SetFieldValue("Port", "COM3");
        config.WriteFile();
        Assert.True(config.ReadFile(path));
        Assert.Equal("COM3", config.GetFieldValue("Port"));
        // CreateFile runs again on a path just read; the write must succeed and read back.
        config.CreateFile(path, "Config");
        config.SetFieldValue("Port", "COM4");
        config.WriteFile();
        Assert.True(config.ReadFile(path));
        config.CreateFile(path, "Config");
        config.SetFieldValue("Port", "COM5");
        config.WriteFile();
        // The last value is checked in memory after the write, without reading the file.
        Assert.Equal("COM5", config.GetFieldValue("Port"));
    }

    [Fact]
    public void DerotationRateOnTheMeridianMatchesTheFormula()
    {
        StelarCoordinates c = new StelarCoordinates();
        c.SetGeography(0, 40);
        // The local sidereal time in hours at longitude 0. The RA is wrapped into 0 to 24 so the
        // star sits on the meridian; for example, -3 becomes 21.
        double lst = StelarCoordinates.GetLSTTime(0).HourValue();
        c.SetEquatorialCoordinates((lst % 24 + 24) % 24, 10);
        // On the meridian at latitude 40 and Dec 10: altitude 60, azimuth 180, so the rate is
        // 15.2 * cos 40 * cos 180 / cos 60 = -23.287.
        Assert.Equal(-23.287, RotationRate.GetRotationRate(c), 2);
    }
}
