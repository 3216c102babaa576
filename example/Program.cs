using System;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;

namespace Example
{
  /// <summary>
  /// Shows the libraries together on a waveform of its own: 200 samples at 1000 Hz, columns A to D,
  /// a 50 Hz part of amplitude 1 (voltage) and 0.5 (current), a third harmonic, and a decaying DC
  /// offset in the current; takes their harmonics, then has MakeReplay write a replay into a new temporary folder.
  /// </summary>
  class Program
  {
    static void Main()
    {
      const double Fs = 1000;
      double[,] voltage = new double[200, 4];
      double[,] current = new double[200, 4];
      for (int n = 0; n < 200; n++)
      {
        double t = n / Fs;
        for (int column = 0; column < 4; column++)
        {
          double angle = 2 * Math.PI * 50 * t - column * 2 * Math.PI / 3;
          voltage[n, column] = Math.Cos(angle) + 0.1 * Math.Cos(3 * angle);
          current[n, column] = 0.5 * Math.Cos(angle - 0.5) + 0.05 * Math.Cos(3 * angle) + 0.3 * Math.Exp(-t / 0.05);
        }
      }
      Console.WriteLine("Column A at t = 0: voltage {0:F4} (50 Hz part 1.0000), current {1:F4} (50 Hz part {2:F4})",
                        voltage[0, 0], current[0, 0], 0.5 * Math.Cos(-0.5));

      MWArray[] alvaLio = new AlvaLio.Analytic().AustinG7(2, new MWArray(voltage), new MWArray(current),
                                                          new MWArray(Fs), new MWArray("With Model"));
      double[,] fit1 = (double[,])alvaLio[0].Value;
      double[,] fit2 = (double[,])alvaLio[1].Value;
      Console.WriteLine("AlvaLio 'With Model': FIT1 {0}x{1}, FIT1(A, t = 0) {2:F4}, FIT2(A, t = 0) {3:F4}",
                        fit1.GetLength(0), fit1.GetLength(1), fit1[0, 0], fit2[0, 0]);

      object[] calteNix = new CalteNix.Analytic().AustinG7(2, voltage, current, Fs, "No Model");
      Console.WriteLine("CalteNix 'No Model': FIT1(A, t = 0) {0:F4}, FIT2(A, t = 0) {1:F4}",
                        ((double[,])calteNix[0])[0, 0], ((double[,])calteNix[1])[0, 0]);

      object[] harmonics = (object[])new CallaLio_G5_HarmonicsNative.Analytic().AustinG5_Harmonics(voltage, current, Fs,
                                                                                                   "With Model");
      double[,] vh = (double[,])harmonics[0];
      double[,] ih = (double[,])harmonics[1];
      Console.WriteLine("CallaLio_G5_HarmonicsNative 'With Model': orders 1 to {0}; column A 50 Hz, 150 Hz: "
                        + "voltage {1:F4}, {2:F4} (1.0000, 0.1000); current {3:F4}, {4:F4} (0.5000, 0.0500)",
                        vh.GetLength(0), vh[0, 0], vh[2, 0], ih[0, 0], ih[2, 0]);

      // MakeReplay writes into the current directory: a new temporary folder.
      Environment.CurrentDirectory = Directory.CreateTempSubdirectory("replay").FullName;
      new MakeReplay.Analytic().MakeReplay(new MWArray("With Model"));
      Console.WriteLine("MakeReplay 'With Model': {0}, {1}", Path.GetFullPath("replay.cfg"), Path.GetFullPath("replay.dat"));
    }
  }
}
