using System;
using Xunit;

namespace Tests
{
  /// <summary>
  /// N-by-4 sample arrays (columns A, B, C, D) at Fs = 1000 Hz, ten 50 Hz cycles.
  /// </summary>
  static class Waveform
  {
    public const double Fs = 1000;

    public static double[,] Make(Func<double, int, double> sample)
    {
      double[,] wave = new double[200, 4];
      for (int n = 0; n < 200; n++)
      {
        for (int column = 0; column < 4; column++)
        {
          wave[n, column] = sample(n / Fs, column);
        }
      }
      return wave;
    }

    public static double Cycle(double t, double hertz, double phase = 0)
    {
      return Math.Cos(2 * Math.PI * hertz * t - phase);
    }

    /// <summary>
    /// The largest difference between two arrays of the same size.
    /// </summary>
    public static double MaxError(double[,] expected, object actual)
    {
      double[,] values = Assert.IsType<double[,]>(actual);
      Assert.Equal(expected.GetLength(0), values.GetLength(0));
      Assert.Equal(expected.GetLength(1), values.GetLength(1));
      double error = 0;
      for (int n = 0; n < values.GetLength(0); n++)
      {
        for (int column = 0; column < values.GetLength(1); column++)
        {
          error = Math.Max(error, Math.Abs(values[n, column] - expected[n, column]));
        }
      }
      return error;
    }
  }
}
