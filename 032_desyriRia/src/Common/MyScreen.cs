/*
 * Wraps System.Windows.Forms.Screen and exposes only its bounds, working area, primary flag and
 * colour depth. Each static accessor builds a new wrapper on every call, so two results for the
 * same display are different objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common
{
  /// <summary>
  /// Summary description for MyScreen.
  /// </summary>
  public class MyScreen
  {
    private Screen mScreen;

    public static MyScreen[] AllScreens
    {
      get
      {
        // At most four screens are returned: with six displays, the result holds the first four in
        // Screen.AllScreens order.
        MyScreen[] screens = new MyScreen[System.Math.Min(Screen.AllScreens.Length,4)];
        for(int i = 0; i < screens.Length; i++)
        {
          screens[i] = new MyScreen(Screen.AllScreens[i]);
        }
        return screens;
      }
    }

    private MyScreen(Screen screen)
    {
      this.mScreen = screen;
    }

    public static MyScreen FromControl(Control control)
    {
      return(new MyScreen(Screen.FromControl(control)));
    }

    public static MyScreen FromPoint(Point point)
    {
      return(new MyScreen(Screen.FromPoint(point)));
    }

    public static MyScreen FromHandle(IntPtr handle)
    {
      return(new MyScreen(Screen.FromHandle(handle)));
    }

    public Rectangle WorkingArea
    {
      get
      {
        return(this.mScreen.WorkingArea);
      }
    }

    public Rectangle Bounds
    {
      get
      {
        return(this.mScreen.Bounds);
      }
    }

    public bool Primary
    {
      get
      {
        return(this.mScreen.Primary);
      }
    }

    public int BitsPerPixel
    {
      get
      {
        return(this.mScreen.BitsPerPixel);
      }
    }

    public static MyScreen PrimaryScreen
    {
      get
      {
        return(new MyScreen(Screen.PrimaryScreen));
      }
    }
  }
}
