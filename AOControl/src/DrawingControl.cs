/*
 * Turns repainting of a control off and on with WM_SETREDRAW, so many changes show as one update.
 * ResumeDrawing also forces a repaint, because re-enabling redraw alone does not repaint.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

class DrawingControl
{
    private const int WM_SETREDRAW = 11;

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, Int32 wMsg, bool wParam, Int32 lParam);

    public static void SuspendDrawing( Control parent)
    {
        DrawingControl.SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
    }

    public static void ResumeDrawing( Control parent)
    {
        DrawingControl.SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
        parent.Refresh();
    }
}
