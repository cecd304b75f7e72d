using System.Threading;
using CPP_DS_CapSample;
using Devices;

/// <summary>
/// Commands to the AO unit through its port handle (gco or AOControl); they go to the stand-in
/// unit of stubs/Devices. Each does nothing, or answers false, when the port is not open.
/// </summary>
internal unsafe partial class Module1
{
    internal static bool MotorBumpU(int gco, int x, int y)
    {
        return Sample_Utils.IsPortOpen(gco) && AOUnit.Bump(x, y);
    }

    internal static bool MotorMoveAbsolute(int gco, int x, int y)
    {
        return Sample_Utils.IsPortOpen(gco) && AOUnit.MoveTo(x, y);
    }

    /// <summary>An absolute move of the Y axis; X stays.</summary>
    internal static bool MotorMoveAbsoluteScan(int gco, int y)
    {
        int cx, cy;
        return MotorGetPosition(gco, out cx, out cy) && AOUnit.MoveTo(cx, y);
    }

    internal static bool MotorGetPosition(int gco, out int x, out int y)
    {
        x = y = 0;
        if (!Sample_Utils.IsPortOpen(gco))
            return false;
        AOUnit.GetPosition(out x, out y);
        return true;
    }

    /// <summary>Levels the mirror in at most 35 tries; false when it does not settle.</summary>
    internal static bool MotorLevel(int gco)
    {
        if (!Sample_Utils.IsPortOpen(gco))
            return false;
        for (int i = 0; i < 35; i++)
            if (AOUnit.Centre())
            {
                Sample_Utils.MarkLeveled(gco);
                return true;
            }
        return false;
    }

    internal static void MotorResetSoft(int gco, bool wait)
    {
        MotorMoveAbsolute(gco, 0, 0);
    }

    internal static void MotorResetHard(int gco)
    {
        if (Sample_Utils.IsPortOpen(gco))
            AOUnit.ResetHard();
    }

    internal static void MotorZeroCounters(int gco)
    {
        if (Sample_Utils.IsPortOpen(gco))
            AOUnit.ZeroCounters();
    }

    /// <summary>The end-of-travel flags: 1 X+, 2 X-, 4 Y+, 8 Y-.</summary>
    internal static int MotorReadEOL(int gco)
    {
        return Sample_Utils.IsPortOpen(gco) ? AOUnit.ReadEndOfTravel() : 0;
    }

    /// <summary>A pulse on the unit's guide port: 1 RA+, 2 DEC+, 3 DEC-, 4 RA-.</summary>
    internal static bool MotorST4Pulse(int gco, int direction, int milliseconds)
    {
        return Sample_Utils.IsPortOpen(gco) && AOUnit.ST4Pulse(direction, milliseconds);
    }

    /// <summary>The AO pad passes true to turn the unit's power saver on, false to turn it off.</summary>
    internal static void MotorDisablePowerSaver(int gco, bool powerSaverOn)
    {
        if (Sample_Utils.IsPortOpen(gco))
            AOUnit.PowerSaver = powerSaverOn;
    }

    internal static void Sleep(uint milliseconds)
    {
        Thread.Sleep((int)milliseconds);
    }
}
