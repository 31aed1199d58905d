/*
 * Gives a scene item six axis rotation helpers that all forward to the inherited RotateBy, plus a
 * factory and disposal that defers to the base class.
 */
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GeomProxy
{
  public class SectionNet : SceneItemOrientedManaged
  {
    public void RotateAboutTheLocalXAxisBy(double angle)
    {
      // Axis index 0, 1 and 2 go with the X, Y and Z methods, and the flag is true in each Local
      // method.
      this.RotateBy(angle, 0, true);
    }

    public void RotateAboutTheLocalYAxisBy(double angle)
    {
      this.RotateBy(angle, 1, true);
    }

    public void RotateAboutTheLocalZAxisBy(double angle)
    {
      this.RotateBy(angle, 2, true);
    }

    public void RotateAboutTheGlobalXAxisBy(double angle)
    {
      // The Global methods pass false with the same axis indices.
      this.RotateBy(angle, 0, false);
    }

    public void RotateAboutTheGlobalYAxisBy(double angle)
    {
      this.RotateBy(angle, 1, false);
    }

    public void RotateAboutTheGlobalZAxisBy(double angle)
    {
      this.RotateBy(angle, 2, false);
    }

    private void OnDestroy()
    {
    }

    public static SectionNet GetSection()
    {
      return new SectionNet();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          // Being in finally, the base cleanup still runs if the try block throws.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
