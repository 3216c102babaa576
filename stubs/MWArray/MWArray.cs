// Stand-in for the MATLAB runtime's MWArray: it runs the components' MATLAB functions with GNU
// Octave (see MWMCR), and this type only carries one MATLAB value between .NET and Octave.
namespace MathWorks.MATLAB.NET.Arrays
{
  /// <summary>
  /// One MATLAB value held as a .NET value: double (a scalar), double[,] (a matrix), string (a
  /// char row) or object[] (a cell).
  /// </summary>
  public class MWArray
  {
    public MWArray(object value)
    {
      Value = value;
    }

    public object Value { get; }
  }
}
