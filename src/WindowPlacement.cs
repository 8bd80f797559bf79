/*
 * Holds the main window's placement in a struct shaped like Win32's WINDOWPLACEMENT, but reads and
 * writes it through the Form found for the handle. GetPlacement records the state and the normal
 * bounds; SetPlacement puts them back on a later start. Both methods need a handle that belongs to
 * a Form of this process.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Athena
{
  // Keeps the main window's bounds and state between sessions.
  // Read from the form behind the handle, as Mono has no user32.dll.
  public static class WindowPlacement
  {
    public struct WINDOWPLACEMENT
    {
      public int length;
      /// <summary>
      /// Holds a WinForms FormWindowState, not a Win32 show command.
      /// </summary>
      public FormWindowState showCmd;
      public Rectangle rcNormalPosition;
    }

    public static WINDOWPLACEMENT GetPlacement(IntPtr windowHandle)
    {
      Form form = (Form)Control.FromHandle(windowHandle);
      WINDOWPLACEMENT placement = new WINDOWPLACEMENT();
      // A nonzero length marks a placement that has been stored; SetPlacement ignores one whose
      // length is 0.
      placement.length = Marshal.SizeOf(placement);
      placement.showCmd = form.WindowState;
      // When the window is maximized or minimized, RestoreBounds keeps the normal size instead of
      // the full-screen bounds.
      placement.rcNormalPosition = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
      return placement;
    }

    public static void SetPlacement(IntPtr windowHandle, WINDOWPLACEMENT placement)
    {
      // never stored
      if (placement.length == 0)
      {
        return;
      }
      Form form = (Form)Control.FromHandle(windowHandle);
      // Manual start keeps the form from moving itself away from the restored bounds.
      form.StartPosition = FormStartPosition.Manual;
      form.Bounds = placement.rcNormalPosition;
      // A window saved while minimized reopens in the normal state rather than hidden in the
      // taskbar.
      form.WindowState = placement.showCmd == FormWindowState.Minimized ? FormWindowState.Normal : placement.showCmd;
    }
  }
}
